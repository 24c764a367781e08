using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;


namespace FastScreenRecorder
{
    public class IconSettings
    {
        private int m_IconLeft = 0;
        private int m_IconTop = 0;
        private Icon m_NormalIcon = null;
        private Icon m_HoverIcon = null;
        private Icon m_DownIcon = null;
        private Icon m_DisabledIcon = null;

        public int IconLeft
        {
            get { return m_IconLeft; }
            set { m_IconLeft = value; }
        }
        public int IconTop
        {
            get { return m_IconTop; }
            set { m_IconTop = value; }
        }
  
        public Icon NormalIcon
        {
            get { return m_NormalIcon; }
            set { m_NormalIcon = value; }
        }
        public Icon HoverIcon
        {
            get { return m_HoverIcon; }
            set { m_HoverIcon = value; }
        }
        public Icon DownIcon
        {
            get { return m_DownIcon; }
            set { m_DownIcon = value; }
        }
        public Icon DisabledIcon
        {
            get { return m_DisabledIcon; }
            set { m_DisabledIcon = value; }
        }

    }
    /// <summary>
    /// A list that supplies its own property descriptors through ITypedList, so a bound grid shows
    /// the columns from the view builder instead of every IconSettings property.
    /// </summary>
    public class IconSettingsCollection : List<IconSettings>, ITypedList
    {
        /// <summary>
        /// we need a member to hold the View attribute
        /// </summary>
        protected IIconSettingsViewBuilder _viewBuilder;
        protected PropertyDescriptorCollection _props;

        /// <summary>
        /// Creation by passing in the builder we want to use
        /// </summary>
        /// <param name="viewBuilder"></param>
        public IconSettingsCollection(IIconSettingsViewBuilder viewBuilder)
            : base()
        {
            this._viewBuilder = viewBuilder;
        }
        /// <summary>
        /// GetItemProperties is the only real method we need, it's the one that returns our view
        /// we build it once and keep it around.
        /// </summary>
        /// <param name="listAccessors"></param>
        /// <returns></returns>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // The view is built once and cached, so changes the builder would make later do not
            // reach an existing collection.
            if (_props == null)  // build it first time only
            {
                _props = _viewBuilder.GetView();
            }
            return _props;
        }
        /// <summary>
        /// we don't need this, but we need to declare it to fill out the contract we declare
        /// for implementing ITypedList
        /// </summary>
        /// <param name="listAccessors"></param>
        /// <returns></returns>
        public string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
        {
            // An empty name is returned for every accessor, so there is only a single unnamed
            // list.
            return "";
        }

    }

}
