/*
 * One-line prompt used by MainForm.jInput: the input box of jInputBox, which closes with
 * DialogResult.OK when OK is pressed, so the caller keeps its default otherwise.
 */
namespace KonsultApp
{
    public class frmInput : frmInputBox
    {
        public frmInput(string lPrompt, string lCaption, string lDefault)
            : base(lPrompt, lCaption, lDefault, false)
        {
        }
    }
}
