/*
 * Holds one drop-down list entry as a mutable pair of an unsigned numeric value and a display
 * name, set through the constructor or the two properties.
 */
namespace FenviTecSampleCSharpNS
{
    /// <summary>
    /// 取得DropDownList項目時使用
    /// </summary>
    public class DDItemsList
    {
        private string _itemName = string.Empty;
        private uint _value;

        public DDItemsList(uint value, string name)
        {
            _itemName = name;
            _value = value;
        }

        public string ItemName
        {
            set { this._itemName = value; }
            get { return this._itemName; }
        }

        public uint Value
        {
            set { this._value = value; }
            get { return this._value; }
        }
    }
}
