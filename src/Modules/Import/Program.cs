/*
 * Starts the Import module on one of two forms, picked by the command-line arguments. With an
 * argument, only the first is used: it is matched against CoprarHdr.scn, and the matching header
 * opens the discharge form, or null if none matches.
 */
using System;
using System.Windows.Forms;
using SolvoRio.SyriTia.Import_BaseClass;

namespace SolvoRio.SyriTia.Import
{
    static class Program
    {
        // No argument: Update K1 Reg No. A ship call number: that call's Discharge detail.
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length == 0)
                Application.Run(new UpdateK1RegNo_Form());
            else
                Application.Run(new DischargeDetailFrm(Import_ApplClass.FindUnique<CoprarHdr>(Fields => Fields.scn == args[0])));
        }
    }

    public class ImportSql { }
}

namespace SolvoRio.SyriTia.Sql
{
    public class RefTableSql { }
}

namespace SolvoRio.SyriTia.Common { }
namespace SolvoRio.SyriTia.DBLib_Class { }
