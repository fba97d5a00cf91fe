using MS.DataFlexWrapper;
using System;
using System.IO;

namespace MS.Programs
{
    /// <summary>
    /// Программа: папка пользователя, отчёты об ошибках, DataFlex API и активация
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Не ноль только после того, как сервер лицензий подтвердил активацию
        /// </summary>
        private int activation;

        public Program(string name)
        {
            UserFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name);
        }

        /// <summary>
        /// Папка программы в данных приложений пользователя
        /// </summary>
        public string UserFolder { get; }

        public DataFlexAPI FlexAPI { get; private set; }

        /// <summary>
        /// Подключает API по адресу из настроек и спрашивает у него лицензию
        /// </summary>
        public void Connect(string flexApiAddress)
        {
            FlexAPI = new DataFlexAPI(flexApiAddress);
            string user = $"{Environment.MachineName}\\{Environment.UserName}";
            try
            {
                if (FlexAPI.License.CheckAsync(user).GetAwaiter().GetResult())
                {
                    activation = user.GetHashCode() | 1;
                }
            }
            catch (MS.DataFlexWrapper.Clients.ApiException)
            {
                // Сервер лицензий отказал или не ответил: программа не активирована
                activation = 0;
            }
        }

        /// <summary>
        /// Дописывает отчёт об ошибке в журнал в папке пользователя
        /// </summary>
        public void SendErrorReport(Exception ex)
        {
            try
            {
                Directory.CreateDirectory(UserFolder);
                File.AppendAllText(Path.Combine(UserFolder, "errors.log"), $"{DateTime.Now:s} {ex}{Environment.NewLine}");
            }
            catch (IOException)
            {
            }
        }

        /// <returns>0 - программа не активирована</returns>
        public override int GetHashCode() => activation;

        public override bool Equals(object obj) => ReferenceEquals(this, obj);
    }
}
