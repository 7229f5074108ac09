/*
 * Filters WinForms KeyPress events so a text box accepts only digits, control keys and, depending
 * on the chosen Type, a minus sign or a decimal point. An instance is attached as the box's event
 * handler.
 */
namespace EltaVik.UCDraw.Tool;

public class NumericInputValidator
{
    public enum Type
    {
        PositiveInteger,
        Integer,
        Decimal
    }

    /// <summary>
    /// Parameterless construction keeps Decimal, the most permissive mode.
    /// </summary>
    private readonly Type type = Type.Decimal;

    public NumericInputValidator()
    {
        
    }

    public NumericInputValidator(Type type)
    {
        this.type = type;
    }
    
    public void TextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // 允許的字符：數字、退格、負號和小數點
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.')
        {
            e.Handled = true; // 阻止字符輸入
        }

        // 正整數不允許輸入負號
        if (e.KeyChar == '-')
        {
            if (type == Type.PositiveInteger) e.Handled = true;
        }
        
        // 只有小數類型允許輸入小數點
        if (e.KeyChar == '.')
        {
            if (type != Type.Decimal) e.Handled = true;
        }
    }
}
