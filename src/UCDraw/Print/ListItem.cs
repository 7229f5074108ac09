/*
 * Pairs a value with the text a list shows for it, which ToString returns. A null indicator passed
 * to the constructor is stored as an empty string.
 */
namespace UCDraw.Print {
    /// <summary>
    /// 列表数据项 用于指示数据和要显示的文字
    /// </summary>
    public class ListItem {
        string _indicator;
        object _value;
        public string Indicator { get => _indicator; set => _indicator = value; }
        public object Value { get => _value; set => _value = value; }
        public ListItem(object value, string indicator) {
            if (indicator != null) {
                _indicator = indicator;
            } else {
                _indicator = string.Empty;
            }
            _value = value;
        }
        public override string ToString() {
            return _indicator;
        }
    }
}
