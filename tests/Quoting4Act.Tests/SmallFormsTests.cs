/*
 * Checks two small WinForms pieces: that the progress form's cancel button ends its modal loop
 * with Cancel, and that the custom numeric up-downs render their values with an explicit sign.
 */
using System.Linq;
using System.Windows.Forms;
using GarmeLio;
using Xunit;

namespace Quoting4Act.Tests
{
    public class SmallFormsTests
    {
        [Fact]
        public void ProgressBarCancelAnswersCancel()
        {
            using (var form = new ProgressBarForm())
            {
                DialogResult result = DialogResult.None;
                // ShowDialog blocks, so the cancel click is made by Ui.Run's answer on the modal
                // window, which finds the button by its name btn_Cancel.
                Ui.Run(() => result = form.ShowDialog(), Ui.Do(f => Ui.Find<Button>(f).Single(b => b.Name == "btn_Cancel").PerformClick()));
                Assert.Equal(DialogResult.Cancel, result);
            }
        }

        [Fact]
        public void CustomUpDownsShowTheirOwnFormats()
        {
            // The minimums are lowered to -100 so the negative values below are accepted. The
            // percent control appends a % sign, and both controls show + before positive values.
            using (var host = new CustomNumaricUpDowe())
            using (var percent = new CustomNumericUpDown_percent { Minimum = -100 })
            using (var currency = new CustomNumericUpDown_Currency { Minimum = -100 })
            {
                percent.Value = 5;
                Assert.Equal("+5%", percent.Text);
                percent.Value = -3;
                Assert.Equal("-3%", percent.Text);
                currency.Value = 7;
                Assert.Equal("+7", currency.Text);
                currency.Value = -4;
                Assert.Equal("-4", currency.Text);
                Assert.Equal(2, host.Controls.Count);
            }
        }
    }
}
