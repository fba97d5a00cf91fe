using System;
using System.Collections.Generic;

namespace DocFiller.Model.Interfaces
{
    /// <summary>
    /// Класс принимает файл в зависимости от типа, определяет параметры и вы
    /// </summary>
    interface ITemplateFiller
    {
        /// <summary>
        /// The handler takes a string and an int and returns a bool. Presumably these are an action
        /// label and a step for the progress bar, read with CountActions. What the bool result
        /// means is decided by the implementer, so check the implementation before relying on it.
        /// </summary>
        event Func<string, int, bool> ActionStart;
        /// <summary>
        /// Количество действий (для progressBar)
        /// </summary>
        int CountActions { get; set; }
        /// <summary>
        /// Поля шаблона которые нужно заполнить
        /// </summary>
        List<Field> Fields { get; set; }
        /// <summary>
        /// Заполнить открытый шаблон
        /// </summary>
        void FillThis(bool open = false);
        /// <summary>
        /// Заполнить шаблон по пути
        /// </summary>
        /// <param name="path">Путь к файлу шаблона, если задан name - путь к filled</param>
        /// <param name="name">Имя файла шаблона</param>
        /// <param name="open">Активировать заполненный шаблон</param>
        /// <returns>Успешное заполнение файла</returns>
        bool FillTemplate(string path = null, string name = null, bool open = false);
    }
}
