namespace ProXL.View.Controls
{
    /// <summary>
    /// Поле выбора диапазона: его текст — адрес, например A1:C4
    /// </summary>
    public class RefEdit : System.Windows.Forms.TextBox
    {
    }
}
