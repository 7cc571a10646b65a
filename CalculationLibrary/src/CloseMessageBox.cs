using System;
using System.Runtime.InteropServices;    //引入命名空间
using System.Threading;
using System.Windows.Forms;

namespace CalculationLibrary
{
    /// <summary>
    /// Closes message boxes by their exact window title from a background thread. This lets a modal
    /// box that would block the caller be dismissed automatically.
    /// </summary>
    public class CloseMessageBox
    {
        //定义API函数的参数
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, //LPCTSTR lpClassName, 
                                                string lpWindowName); //LPCTSTR lpWindowName
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(
            int hWnd,   //      handle to destination window
            int Msg,    //Message, //   message
            int wParam, //wParam WPARAM, //first message parameter
            int lParam  //lParam LPARAM //second message parameter
            );

        /// <summary>
        /// 开启一个线程调用关闭MessageBox的方法
        /// </summary>
        /// <param name="title">标题文本</param>
        /// <param name="times">次数：0=1次，-1 循环找MessageBox，>0 n次</param>
        public void closeWindow(string title, int times)
        {
            // The thread start only takes one object, so the title and count are packed into a
            // string array and the count is sent as text to be parsed back.
            ParameterizedThreadStart pts = new ParameterizedThreadStart(closeWindowThread);
            // The thread is a background thread, so with a count of -1 its endless loop does not
            // keep the process alive after the main window closes.
            Thread myThread = new Thread(pts);
            myThread.IsBackground = true;
            string[] obj = { title, times.ToString() };
            myThread.Start(obj);
        }
        /// <summary>
        /// 线程调用关闭MessageBox的方法
        /// </summary>
        /// <param name="ob">标题文本与关闭的次数</param>
        private static void closeWindowThread(object ob)
        {
            // The first wait gives the caller time to show the box. A box that is not yet open
            // when the single check runs (count 0) is never closed.
            Thread.Sleep(1000);
            //传入的用户参数以表达式分派。第一个参数是要引发的MessageBox窗口的文本。
            //第二个参数是对关闭MessageBox的引用的次数，0表示1次只用于MessageBox；-1则表示循环寻找，这种情
            //进况比较适合寻找用户隐藏的窗体，当用户调用show（）方法显示窗体时就会关闭它
            string[] obj = (string[])ob;
            string title = obj[0];
            int times = int.Parse(obj[1]);
            if (times == 0)
            {
                find_close(title);
            }
            if (times == -1)
            {
                while (true)
                {
                    find_close(title);
                    Thread.Sleep(1000);
                }
            }
            if (times > 0)
            {
                int findtimes = 0;
                // The count only rises when a window is actually found. If fewer matching windows
                // ever appear, this loop polls every second forever.
                while (findtimes < times)
                {
                    if (find_close(title))
                    {
                        findtimes++;
                    }
                    Thread.Sleep(1000);
                }
            }
        }

        private static bool find_close(string lpszParentWindow)
        {
            bool isclosed = false;
            // With a null class name, FindWindow matches any top-level window whose title is
            // exactly this text, not only message boxes, and it returns only the first match.
            int hwnd = (int)FindWindow(null, lpszParentWindow);
            int WM_CLOSE = 0x0010;
            if (hwnd != 0)
            {
                // WM_CLOSE asks the window to close, much as clicking its close button does. The
                // return value is ignored, so a true result means only that a window was found and
                // the message was sent.
                SendMessage(hwnd, WM_CLOSE, 0, 0);
                isclosed = true;
            }
            return isclosed;
        }
    }
}
