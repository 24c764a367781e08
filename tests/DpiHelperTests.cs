/*
 * Runs the separate DpiHelper program inside the test process by calling its non-public static
 * Main with no arguments. It captures what Main writes to the console and checks the text blocks
 * against Screen.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class DpiHelperTests
    {
        [Fact]
        public void PrintsOneBlockPerScreenWithResolutionOffsetAndScaling()
        {
            Assembly oAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DpiHelper.exe"));
            MethodInfo oMain = oAssembly.GetType("DpiHelper.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Console.Out is restored in the finally block, so a throwing Main does not leave
            // later output going to the StringWriter.
            TextWriter oOut = Console.Out;
            StringWriter oWriter = new StringWriter();
            Console.SetOut(oWriter);
            try
            {
                oMain.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(oOut);
            }

            string[] lstBlocks = oWriter.ToString().Split(new[] { "------" }, StringSplitOptions.RemoveEmptyEntries);
            // Splitting on the separators yields one block more than there are screens.
            Assert.Equal(Screen.AllScreens.Length, lstBlocks.Length - 1);
            Screen oScreen = Screen.PrimaryScreen;
            string sFirst = lstBlocks[0].Trim();
            Assert.Equal("DeviceName=" + oScreen.DeviceName + " , Resolution=" + oScreen.Bounds.Width + " x " + oScreen.Bounds.Height
                + " , Offset=" + oScreen.Bounds.X + " x " + oScreen.Bounds.Y + " , Scaling=", sFirst.Substring(0, sFirst.IndexOf(" , Scaling=") + 11));
            Assert.DoesNotContain("Exception", sFirst);
            Assert.DoesNotContain("Scaling=0 x 0", sFirst);
        }
    }
}
