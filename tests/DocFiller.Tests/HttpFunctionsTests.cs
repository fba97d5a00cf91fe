using MS.Functions;
using System;
using System.Net.Http;
using Xunit;

namespace DocFiller.Tests
{
    /// <summary>
    /// HttpFunctions against the running declension stand-in (stubs/services).
    /// </summary>
    public class HttpFunctionsTests
    {
        public HttpFunctionsTests()
        {
            HttpFunctions.DeclensionAddress =
                Environment.GetEnvironmentVariable("DOCFILLER_SERVICES") ?? "http://127.0.0.1:5055";
        }

        [Fact]
        public void DeclensionFIO_GivesTheNameInTheCase()
        {
            Assert.Equal("Иванова Ивана Ивановича", HttpFunctions.DeclensionFIO("Иванов Иван Иванович", 2));
            Assert.Equal("Петровой Анне Сергеевне", HttpFunctions.DeclensionFIO("Петрова Анна Сергеевна", 3));
        }

        [Fact]
        public void DeclensionPhrase_GivesThePhraseInTheCase()
            => Assert.Equal("генеральным директором", HttpFunctions.DeclensionPhrase("генеральный директор", 5));

        [Fact]
        public void NameParts_AreSurnameNamePatronymic()
        {
            const string fio = "Петрова Анна Сергеевна";
            Assert.Equal("Петрова", HttpFunctions.GetSurname(fio));
            Assert.Equal("Анна", HttpFunctions.GetName(fio));
            Assert.Equal("Сергеевна", HttpFunctions.GetPatronymic(fio));
        }

        [Fact]
        public void GetGender_IsTrueForAManOnly()
        {
            Assert.False(HttpFunctions.GetGender("Петрова Анна Сергеевна"));
            Assert.True(HttpFunctions.GetGender("Иванов Иван Иванович"));
        }

        [Fact]
        public void ErrorStatus_RaisesHttpRequestException()
            => Assert.Throws<HttpRequestException>(() => HttpFunctions.DeclensionFIO(" ", 2));
    }
}
