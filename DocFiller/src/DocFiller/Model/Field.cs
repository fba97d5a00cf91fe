namespace DocFiller.Model
{
    /// <summary>
    /// Вид содержимого поля шаблона
    /// </summary>
    public enum FieldTypeEnum
    {
        Text,
        Picture,
        Chart,
        Range
    }

    /// <summary>
    /// Поле шаблона: имя маркера {Name} и то, чем его заменить
    /// </summary>
    public class Field
    {
        public Field(string name, string text)
        {
            Name = name;
            Text = text;
            Value = text;
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public object Value { get; set; }

        public FieldTypeEnum FieldType { get; set; } = FieldTypeEnum.Text;

        public Microsoft.Office.Interop.Excel.Shape ObjectShape { get; set; }

        public Microsoft.Office.Interop.Excel.ChartObject ObjectChart { get; set; }

        public Microsoft.Office.Interop.Excel.Range Range { get; set; }
    }
}
