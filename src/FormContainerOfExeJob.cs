using System;
using System.Windows.Forms;
using System.Reflection;

namespace WinAutomation.Actions.Runtime
{
    class FormContainerOfExeJob : Form
    {
        public FormContainerOfExeJob(String[] args)
        {
            Load += delegate
            {
                // The exe job is the loaded assembly, other than this one, with an entry point.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly != Assembly.GetExecutingAssembly() && assembly.EntryPoint != null)
                        assembly.EntryPoint.Invoke(null, new Object[] { args });
                }

                // Close() inside Load throws under Mono, so close once the form is shown.
                BeginInvoke(new MethodInvoker(Close));
            };
        }
    }
}
