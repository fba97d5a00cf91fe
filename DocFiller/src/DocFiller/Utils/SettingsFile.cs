namespace DocFiller.Utils
{
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;
    using System.Collections.Generic;

    /// <summary>
    /// Класс для работы с иксельками через XML
    /// </summary>
    internal class SettingsFile
    {
        /// <summary>
        /// Рабочая книга
        /// </summary>
        private readonly Workbook Workbook;

        /// <summary>
        /// Родительская нода
        /// </summary>
        private readonly CustomXMLNode XMLNode;

        /// <summary>
        /// Название сектора
        /// </summary>
        private readonly string NameSector = "Settings";

        public Dictionary<string, string> Settings = new Dictionary<string, string>();

        /// <summary>
        /// Конструктор
        /// </summary>
        public SettingsFile()
        {
            // Bound to whatever workbook is active at construction; settings always go to that
            // workbook even if another becomes active later.
            this.Workbook = Globals.ThisAddIn.Application.ActiveWorkbook;
            // The first custom XML part with a root Settings element wins; later parts with the
            // same root are ignored.
            foreach (CustomXMLPart item in Workbook.CustomXMLParts)
            {
                XMLNode = item.SelectSingleNode("/" + NameSector);
                if (XMLNode != null)
                {
                    break;
                }
            }

            if (XMLNode == null)
            {
                // A new part is only added when no existing part has the root, so repeated
                // construction does not duplicate it.
                CustomXMLPart part = Workbook.CustomXMLParts.Add("<" + NameSector + "></" + NameSector + ">"); //Добавляем родительскую ноду

                XMLNode = part.SelectSingleNode("/" + NameSector);
            }

            Load();
        }

        /// <summary>
        /// Зарузить настройки из хмл
        /// </summary>
        private void Load()
        {
            if (XMLNode == null)
            {
                return;
            }

            foreach (CustomXMLNode node in XMLNode.ChildNodes)
            {
                // Each child is expected to have Name and Value elements; a missing one makes
                // SelectSingleNode return null and Text throw, and a repeated Name makes Add throw
                // ArgumentException.
                Settings.Add(node.SelectSingleNode("Name").Text, node.SelectSingleNode("Value").Text);
            }
        }

        /// <summary>
        /// Получить настройку
        /// </summary>
        /// <param name="name">Название</param>
        /// <returns>Значение</returns>
        public string Get(string name)
        {
            // A missing setting reads as an empty string, so callers cannot tell absent from
            // saved-as-empty.
            if (Settings.ContainsKey(name))
            {
                return Settings[name];
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Загрузить все настройки в хмл
        /// </summary>
        public void Save()
        {
            // A copy is enumerated, since Save(name, value) writes Settings[name].
            foreach (KeyValuePair<string, string> setting in new Dictionary<string, string>(Settings))
            {
                Save(setting.Key, setting.Value);
            }
        }

        /// <summary>
        /// Сохранить настройку
        /// </summary>
        /// <param name="name">Название</param>
        /// <param name="value">Значение</param>
        public void Save(string name, string value)
        {
            CustomXMLNode node = FindNode(name);


            if (node == null) // Настройка не найдена
            {
                // The Setting node is appended empty and then fetched as LastChild, so nothing may
                // be inserted between these two calls.
                XMLNode.AppendChildNode("Setting", "", MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");


                node = XMLNode.LastChild;

                node.AppendChildNode("Name", "", MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
                node.AppendChildNode("Value", "", MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
            }

            // Добавление данных

            node.SelectSingleNode("Name").Text = name;
            node.SelectSingleNode("Value").Text = value;

            // Covers new nodes, existing ones and names put in Settings before their node existed.
            Settings[name] = value;
        }

        /// <summary>
        /// Удалить настройку
        /// </summary>
        /// <param name="name">Название</param>
        public void Delete(string name)
        {
            // Deleting a name with no node makes FindNode return null and throws
            // NullReferenceException before the dictionary is touched.
            FindNode(name).Delete();

            Settings.Remove(name);
        }

        /// <summary>
        /// Найти ноду настройки
        /// </summary>
        /// <param name="name">Название</param>
        /// <returns>Дочерняя нода</returns>
        private CustomXMLNode FindNode(string name)
        {
            CustomXMLNode node;
            foreach (CustomXMLNode item in XMLNode.ChildNodes)
            {
                node = item.SelectSingleNode("Name");
                // The null-conditional skips children without a Name element instead of throwing.
                if (node?.Text == name)
                {
                    return item;
                }
            }

            return null;
        }
    }
}
