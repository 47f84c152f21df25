using System;
using System.Windows.Forms;

namespace RMP_Utils
{
    /// <summary>
    /// Wrapper class for nullable View types. 
    /// </summary>
    [Serializable]
    public class NullableView
    {
        /// <summary>
        /// Holding the View in a class lets DefaultView be null when no view was ever saved, since
        /// the enum itself cannot be null.
        /// </summary>
        public View View { get; set; }

        /// <summary>
        /// Needed by XmlSerializer to create the wrapper on load.
        /// </summary>
        public NullableView() { }

        public NullableView(View view)
        {
            this.View = view;
        }
    }
}
