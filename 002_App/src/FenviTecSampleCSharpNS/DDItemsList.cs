/*
 * Pairs an unsigned value with a display name; both are read-write properties over private fields.
 */
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;

namespace FenviTecSampleCSharpNS
{
    #region Helper classes

    public class DDItemsList
    {
        #region Properties
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        public uint Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion

        #region Constructors
        public DDItemsList(uint value, string name)
        {
            // The empty-string default on _itemName is replaced here by whatever name is passed,
            // null included.
            _itemName = name;
            _value = value;
        }
        #endregion

        #region Private fields
        private string _itemName = string.Empty;
        private uint _value;
        #endregion
    }
    #endregion
}
