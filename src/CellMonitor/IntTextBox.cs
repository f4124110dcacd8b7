/*
 * Restricts a Windows Forms text box to unsigned decimal digits by filtering window messages
 * before the base TextBox sees them. Typed characters pass only if they are digits or a few
 * editing keys, and a paste passes only if the clipboard text is all digits. TextValue then reads
 * the text as an int, with empty text read as 0.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace CellMonitor
{
    //实现整数输入的文本框

    public class IntTextBox : TextBox //继承

    {
        private const int WM_CHAR = 0x0102; //字符

        private const int WM_PASTE = 0x302; //粘贴

        /// <summary>
        /// Messages that are not forwarded to base.WndProc are dropped, so the box never reacts to
        /// them.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_CHAR: //字符消息

                    // WParam carries the character code, and 48 to 57 are '0' to '9', so a minus
                    // sign, a dot, a space or a letter is never forwarded and never reaches the
                    // text.
                    int key = (int)m.WParam; //获得键码

                    //过滤字母和某些特殊键

                    if ((key >= 48 && key <= 57) || key == 8 || key == 3 || key == 22 || key == 24 || key == 26) //数字,Backspace键,Ctrl+C/V/X/Z

                    {
                        base.WndProc(ref m); //调用基类函数,将使得输入在文本框中的内容有效显示
                    }

                    break;

                case WM_PASTE: //粘贴消息

                    IDataObject ido = Clipboard.GetDataObject(); //获得粘贴板数据对象

                    // Starts true so that a paste with no text format on the clipboard is still
                    // forwarded.
                    bool success = true;

                    if (ido.GetDataPresent(DataFormats.Text)) //判断文本数据合法性

                    {
                        // A mixed paste such as "12a" is rejected whole, and none of it is
                        // inserted.
                        success = IsInt((string)ido.GetData(DataFormats.Text));
                    }

                    if (success) base.WndProc(ref m);

                    break;

                default:

                    base.WndProc(ref m);

                    break;
            }
        }

        /// <summary>
        /// Returns true for an empty string because the loop then never runs; a sign or whitespace
        /// makes it false, so "-5" and " 5" are both refused.
        /// </summary>
        private bool IsInt(string text)
        {
            bool success = true;

            char[] chars = text.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] < 48 || chars[i] > 57)
                {
                    success = false;

                    break;
                }
            }

            return success;
        }

        private System.ComponentModel.IContainer components = null;

        public IntTextBox()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Description("获取或设置整数值")]

        public int TextValue
        {
            get 
			{
				// Empty text reads as 0. Digit-only text beyond int range, such as "9999999999",
				// makes int.Parse throw.
				return int.Parse(Text == "" ? "0" : Text);
			}
            set 
			{ 
				// The setter bypasses the message filter, so a negative value shows its minus sign
				// even though one cannot be typed.
				Text = value.ToString(); 
			}
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 

        /// Required method for Designer support - do not modify 

        /// the contents of this method with the code editor.

        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
