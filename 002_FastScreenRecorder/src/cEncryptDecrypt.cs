/*
 * Turns strings into Base64 TripleDES ciphertext and back, using the key held in EncKey. Both
 * methods use ECB mode with PKCS7 padding and UTF-8 text, so the same key is all they need to
 * agree on. Each call creates its own provider and clears it afterwards.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FastScreenRecorder
{
    class cEncryptDecrypt
    {
        /// <summary>
        /// This must be set before either call: a null key, or one that is not 16 or 24 bytes long,
        /// throws when it is assigned to des.Key.
        /// </summary>
        byte[] m_EncKey;

        internal byte[] EncKey
        {
            get { return m_EncKey; }
            set { m_EncKey = value; }
        }

        internal string Encrypt(string sInputText)
        {
            string sRetVal = string.Empty;
            var des = new TripleDESCryptoServiceProvider();

            try
            {
                byte[] resultArray = null;
                //configure to perform encryption
                des.Key = EncKey;

                // ECB needs no IV. PKCS7 pads the input to the 8-byte block size, so 5 UTF-8 bytes
                // become 8 and 12 become 16.
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;

                byte[] toEncryptArray = Encoding.UTF8.GetBytes(sInputText);
                ICryptoTransform cTransform = des.CreateEncryptor();
                resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                sRetVal = Convert.ToBase64String(resultArray);
            }
            finally
            {
                // The provider is cleared even when the transform throws; the exception still
                // reaches the caller.
                des.Clear();
            }

            return sRetVal;
        }

        internal string Decrypt(string sInputText)
        {
            string sRetVal = string.Empty;
            var des = new TripleDESCryptoServiceProvider();

            try
            {
                //configure to perform decryption
                byte[] resultArray = null;
                des.Key = EncKey;
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                // Input that is not valid Base64 throws FormatException here, before any
                // decryption.
                byte[] toDecryptArray = Convert.FromBase64String(sInputText);
                ICryptoTransform cTransform = des.CreateDecryptor();
                resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                sRetVal = Encoding.UTF8.GetString(resultArray);
            }
            finally
            {
                des.Clear();
            }

            return sRetVal;
        }
    }
}
