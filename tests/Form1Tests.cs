using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace oem_cleaner.Tests
{
    public class Form1Tests
    {
        private static readonly string Helper = Path.GetTempPath() + "/eslx.exe";

        /// <summary>Shows the form as Application.Run does, which raises its Load.</summary>
        private static Form1 Start()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        [Fact]
        public void StartWritesTheHelperAndLoadsTheArt()
        {
            File.Delete(Helper);
            using (Form1 form = Start())
            {
                Assert.Equal(My.Resources.Resources.esl, File.ReadAllBytes(Helper));
                Assert.NotNull(form.BackgroundImage);
                Assert.NotNull(form.NotifyIcon1.Icon);
                Assert.NotNull(form.Icon);
            }
        }
    }
}
