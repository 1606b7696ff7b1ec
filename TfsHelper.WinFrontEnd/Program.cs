using System;
using System.Linq;
using TfsHelper.Model;

namespace TfsHelper.WinFrontEnd
{
    static class Program
    {
        /// <summary>
        /// TfsHelper.WinFrontEnd.exe workitemId: shows the details dialog of that work item.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int workitemId = int.Parse(args[0]);
            string title;
            using (var context = new TfsModel())
                title = context.Workitems.First(w => w.WorkitemId == workitemId).Title;

            new frmDetails().ShowDetail(workitemId, title);
        }
    }
}
