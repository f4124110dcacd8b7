/*
 * Feeds typed characters and paste messages straight into the window procedures of IntTextBox and
 * DoubleTextBox, then checks the resulting text and value. Two small subclasses build each Message
 * by hand and record whether a paste reached default processing, which tells a refused paste from
 * an accepted one.
 */
using System;
using System.Windows.Forms;
using CellMonitor;
using Xunit;

namespace ModbusLinker.Tests
{
    // The number boxes take only the keys and pastes they allow.
    public class TextBoxTests
    {
        /// <summary>
        /// Win32 message ids for a typed character and for a paste.
        /// </summary>
        const int WM_CHAR = 0x0102, WM_PASTE = 0x302;

        // Sends messages as Windows would, and notes whether a paste reached the text box.
        class Int : IntTextBox
        {
            public bool Pasted;
            /// <summary>
            /// Reading Handle creates the window. Calling WndProc directly runs the box's own key
            /// and paste filtering.
            /// </summary>
            public void Send(int msg, char c = '\0') { var m = Message.Create(Handle, msg, (IntPtr)c, IntPtr.Zero); WndProc(ref m); }
            /// <summary>
            /// Only messages the filter passes on arrive here. The |= keeps the flag set once any
            /// paste gets through.
            /// </summary>
            protected override void DefWndProc(ref Message m) { Pasted |= m.Msg == WM_PASTE; base.DefWndProc(ref m); }
        }

        class Double : DoubleTextBox
        {
            public bool Pasted;
            public void Send(int msg, char c = '\0') { var m = Message.Create(Handle, msg, (IntPtr)c, IntPtr.Zero); WndProc(ref m); }
            protected override void DefWndProc(ref Message m) { Pasted |= m.Msg == WM_PASTE; base.DefWndProc(ref m); }
        }

        [Fact]
        public void IntTextBoxTakesDigitsAndBackspaceOnly()
        {
            var box = new Int();
            // Only 1, 2 and 3 are kept. Then the backspace removes the 3 and the final 4 is kept,
            // giving "124".
            foreach (char c in "1a2.-3\b\u4E314")
                box.Send(WM_CHAR, c);
            Assert.Equal("124", box.Text);
            Assert.Equal(124, box.TextValue);
            box.Text = "";
            Assert.Equal(0, box.TextValue);
            Clipboard.SetText("12a");
            box.Send(WM_PASTE);
            Assert.False(box.Pasted);
            Clipboard.SetText("12");
            box.Send(WM_PASTE);
            Assert.True(box.Pasted);
        }

        [Fact]
        public void DoubleTextBoxTakesOneDot()
        {
            var box = new Double();
            foreach (char c in "1.2.-\u4E313")
                box.Send(WM_CHAR, c);
            Assert.Equal("1.23", box.Text);
            Assert.Equal(1.23, box.TextValue);
            Clipboard.SetText("4.5");
            // "1.23" already holds a dot, so pasting "4.5" would add a second one and is refused.
            box.Send(WM_PASTE);
            Assert.False(box.Pasted);
            box.Text = "7";
            box.Send(WM_PASTE);
            Assert.True(box.Pasted);
        }
    }
}
