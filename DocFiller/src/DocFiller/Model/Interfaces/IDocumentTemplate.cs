using System;

namespace DocFiller.Model.Interfaces
{
    /// <summary>
    /// Дежурный документ (далее ДД)
    /// </summary>
    interface IDocumentTemplate: IDisposable
    {
        /// <summary>
        /// Создать новую копию Excel-приложения
        /// </summary>
        void CreateNewApplication();

        /// <summary>
        /// Свойство активации открытия файла
        /// </summary>
        bool WillBeOpen { set; get; }

        /// <summary>
        /// Сохранить ДД
        /// </summary>
        void SaveAndClose();

        /// <summary>
        /// Открыть документ после заполнения
        /// </summary>
        void Activate();

        /// <summary>
        /// Открыть ДД
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        void Open(string fileName);

        /// <summary>
        /// Добавить к открытому ДД другой шаблон на новый лист
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        void Add(string fileName);

        /// <summary>
        /// Заполнить поле шаблона и при необходимости скрыть маркер
        /// </summary>
        /// <param name="field">Поле шаблона</param>
        void Replace(Field field);
    }
}
