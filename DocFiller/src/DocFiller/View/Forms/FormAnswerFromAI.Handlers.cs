/*
 * Turns a user request, with optional extra instructions, into text for the active Excel sheet.
 * Both boxes open with hint texts that focus handlers clear. Each button first passes
 * CheckFormAndShowMessage and turns an untouched system hint into an empty string, so hints are
 * never sent. Insert text awaits the FlexAPI AI completion and writes the first answer into the
 * active cell; insert formula closes the form and hands both texts to FunctionWizard.
 */
namespace DocFiller.View.Forms
{
    using DocFiller.Modules;
    using MS.DataFlexWrapper;
    using MS.DataFlexWrapper.Clients;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class FormAnswerFromAI : FormBase
    {
        /// <summary>
        /// Every check for the content hint compares against this exact string, so a user who types
        /// the same text is treated as having entered nothing.
        /// </summary>
        private readonly string txtContentPlaceholder = "Введите свой запрос, например:\r\n" +
            "Сделай описание товара Кофе зерновой для эспрессо\r\n" +
            "Или: Исправь ошибки в текте...\r\n" +
            "Или: Напиши поздравление с 8 марта для Ольги от коллектива";

        private readonly string txtSystemPlaceholder = "Можете задать мне дополнительные параметры:\r\n" +
            "Ответь как великий маркетолог\r\n" +
            "Или: Ответь на английском языке...\r\n" +
            "Или: ВАЖНО! Используй слово Ольга в каждом предложении";

        public FormAnswerFromAI()
        {
            InitializeComponent();
            txtContent.Text = txtContentPlaceholder;
            txtContent.GotFocus += new EventHandler(RemoveText);
            txtContent.LostFocus += new EventHandler(AddText);
            // txtSystem gets only a GotFocus handler, so once cleared its hint is not put back.
            txtSystem.Text = txtSystemPlaceholder;
            txtSystem.GotFocus += new EventHandler(RemoveSystemText);
        }

        /// <summary>
        /// Compares the whole text, so a hint the user partly edited is left in place.
        /// </summary>
        public void RemoveText(Object sender, EventArgs e)
        {
            if (txtContent.Text == txtContentPlaceholder)
            {
                txtContent.Text = string.Empty;
            }
        }

        /// <summary>
        /// Whitespace-only text counts as blank here and is replaced by the hint when the box loses
        /// focus.
        /// </summary>
        public void AddText(Object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtContent.Text))
            {
                txtContent.Text = txtContentPlaceholder;
            }
        }

        public void RemoveSystemText(Object sender, EventArgs e)
        {
            if (txtSystem.Text == txtSystemPlaceholder)
            {
                txtSystem.Text = string.Empty;
            }
        }

        /// <summary>
        /// async void as an event handler; ConfigureAwait(true) resumes on the UI thread, where the
        /// cell write, Close and button updates below run.
        /// </summary>
        private async void InsertText_Click(object sender, System.EventArgs e)
        {
            if (!CheckFormAndShowMessage())
            {
                return;
            }

            var flexAPI = Globals.ThisAddIn.Program.FlexAPI;
            var systemText = txtSystem.Text;

            // Sends an empty system prompt rather than the hint when the user never edited the
            // box.
            if (systemText == txtSystemPlaceholder)
            {
                systemText = string.Empty;
            }

            GetCompletionQuery query = new GetCompletionQuery()
            {
                Content = txtContent.Text,
                SystemContent = systemText
            };

            // The button stays disabled while awaiting so a second click can't start another
            // request; only the error paths re-enable it, since success closes the form.
            btnInsertText.Text = "Думаю...";
            btnInsertText.Enabled = false;


            try
            {
                ICollection<CompletionModel> answer = await flexAPI.AI.CompletionsAsync(query).ConfigureAwait(true);
                // Only the first completion is used; an empty collection makes First throw
                // InvalidOperationException, which the last handler shows.
                Globals.ThisAddIn.Application.ActiveCell.Value = answer.First().Answer;
                Close();
            }
            catch (ApiException ex)
            {
                // Known HTTP codes get fixed messages, for example 429 for the plan's usage limit;
                // any other code shows the exception's own message.
                switch (ex.StatusCode)
                {
                    case 400:
                        MessageBox.Show("Некорректные данные запроса", "Ошибка",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 401:
                        MessageBox.Show("Вы должны быть авторизованы", "Ошибка",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 403:
                        MessageBox.Show("Доступ запрещен", "Ошибка",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 404:
                        MessageBox.Show("Ничего не найдено", "Ошибка",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 429:
                        MessageBox.Show("Вы достигли лимита использования на данном тарифе", "Ошибка",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 500:
                        MessageBox.Show("Произошла ошибка на сервере. Обратитесь к разработчику", "Ошибка",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "Ошибка",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                btnInsertText.Text = "Вставить текстом";
                btnInsertText.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnInsertText.Text = "Вставить текстом";
                btnInsertText.Enabled = true;
            }
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void InsertFormula_Click(object sender, System.EventArgs e)
        {
            if (!CheckFormAndShowMessage())
            {
                return;
            }

            // No request is sent from this form; FunctionWizard receives the content text and the
            // cleaned system text.
            Close();
            var systemText = txtSystem.Text;

            if (systemText == txtSystemPlaceholder)
            {
                systemText = string.Empty;
            }

            new FunctionWizard().WizardAnswerFromAI(txtContent.Text, systemText);
        }

        private bool CheckFormAndShowMessage()
        {
            // Only empty text or the exact hint is rejected; any other text, even whitespace,
            // returns true.
            if (string.IsNullOrEmpty(txtContent.Text) || txtContent.Text == txtContentPlaceholder)
            {
                MessageBox.Show("Что необходимо сделать? Введите Ваш запрос", "Заполните форму",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
    }
}
