/*
 * A Windows Forms text box that limits typing and pasting to digits and at most one decimal point.
 * It does this by intercepting window messages in WndProc before the base control sees them.
 * Character messages are filtered key by key, paste messages are checked against the clipboard
 * text, and every other message passes straight to TextBox. HasDot and IsReal do the character
 * checks, and TextValue turns the text into a double.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace CellMonitor
{
    //实现Double类型边界限制的文本框

    public class DoubleTextBox : TextBox //继承

    {
        private const int WM_CONTEXTMENU = 0x7B; //右键菜单

        private const int WM_CHAR = 0x0102; //字符

        private const int WM_CUT = 0x300; //剪切

        private const int WM_COPY = 0x301; //复制

        private const int WM_PASTE = 0x302; //粘贴

        private const int WM_CLEAR = 0x303; //清除

        private const int WM_UNDO = 0x304; //还原

        /// <summary>
        /// Returning without calling base.WndProc drops the message, so a rejected key or paste
        /// never reaches the control.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_CHAR: //字符消息

                    int key = (int)m.WParam; //获得键码

                    bool ischar;

                    //过滤字母和某些特殊键

                    if ((key >= 48 && key <= 57) || key == 8 || key == 3 || key == 22 || key == 24 || key == 26) //数字,Backspace键,Ctrl+C/V/X/Z

                    {
                        ischar = true;
                    }
                    else if( key == 46)
                    {
                        // A point is accepted only while the whole current text has none, so "1.5"
                        // refuses a second "."; the selected text is not considered here.
                        ischar = !HasDot(Text); //"."
                    }
                    else
                    {
                        ischar = false;
                    }

                    if (!ischar) return;

                    base.WndProc(ref m); //调用基类函数,将使得输入在文本框中的内容有效显示

                    break;

                case WM_PASTE: //粘贴消息

                    IDataObject ido = Clipboard.GetDataObject(); //获得粘贴板数据对象

                    bool success = true;

                    // Clipboard content that is not text leaves success true, so that paste is
                    // passed on.
                    if (ido.GetDataPresent(DataFormats.Text)) //判断文本数据合法性

                    {
                        string text = (string)ido.GetData(DataFormats.Text);

                        // Rejects text holding any character other than digits or '.'. It also
                        // rejects a dotted paste into dotted text unless the selection being
                        // replaced holds the dot: pasting "2.5" into "1.0" with nothing selected
                        // fails, but succeeds when ".0" is selected.
                        if (!IsReal(text) ||

                           (!HasDot(this.SelectedText) && HasDot(Text) && HasDot(text)))

                        {
                            success = false;
                        }
                    }

                    if (success) base.WndProc(ref m);

                    break;

                default:

                    base.WndProc(ref m);

                    break;
            }
        }

        private bool HasDot(string text)
        {
            bool has = false;

            char[] chars = text.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] == '.')
                {
                    has = true;

                    break;
                }
            }

            return has;
        }
		
        /// <summary>
        /// Returns true for an empty string, since the loop finds no bad character.
        /// </summary>
        private bool IsReal(string text)
        {
            bool success = true;

            char[] chars = text.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                if ((chars[i] < 48 || chars[i] > 57) && chars[i] != 46)
                {
                    success = false;

                    break;
                }
            }

            return success;
        }

        private System.ComponentModel.IContainer components = null;

        public DoubleTextBox()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Description("获取或设置整数值")]

        public double TextValue
        {
            get 
			{
				// Empty text yields 0; any other text goes to double.Parse unchanged.
				return double.Parse((Text == "" ? "0":"")+Text );
			}
            set 
			{ 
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
