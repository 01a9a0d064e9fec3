/*
 * One Device stays open on COM1 for the whole run, and each step's result is printed through
 * Report. The exit code is 2 for missing arguments and 1 when the port won't open or the UID read
 * fails; otherwise it is 0 when all four format and check steps succeed and 1 when any fails.
 */
using System;
using DeviceSDK;

namespace EM4205Example
{
    /// <summary>
    /// Opens the reader on COM1, prints the tag's UID, writes and checks an FDX-B ID and a pigeon
    /// ID. Usage: EM4205Example.exe FDXB_ID(15 digits) PIGEON_ID(10 hex digits)
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: EM4205Example.exe FDXB_ID(15 digits) PIGEON_ID(10 hex digits)");
                return 2;
            }
            using (Device oReader = new Device("COM1", ""))
            {
                if (!oReader.Open())
                {
                    Console.WriteLine("cannot open COM1");
                    return 1;
                }
                EM4205 oCard = new EM4205(oReader);
                byte[] oUID = oCard.Active();
                if (!Report("UID", oUID != null, oCard))
                {
                    return 1;
                }
                Console.WriteLine("UID: " + EM4205.UIDString(oUID));

                // A malformed first argument makes the constructor throw ArgumentException, which
                // ends the program here.
                ISO11784 oIso = new ISO11784(args[0]);
                // The non-short-circuit & runs and prints every step even after one fails; &&
                // would skip the rest.
                bool bOk = Report("FormatFDXB " + args[0], oCard.FormatFDXB(oIso, false, false), oCard)
                    & Report("CheckFDXB " + args[0], oCard.CheckFDXB(oIso, true), oCard);

                ID64 oPigeon = new ID64(args[1]);
                bOk = bOk & Report("FormatPigeon " + args[1], oCard.FormatPigeon(oPigeon, false, false), oCard)
                    & Report("CheckPigeon " + args[1], oCard.CheckPigeon(oPigeon), oCard);
                return bOk ? 0 : 1;
            }
        }

        static bool Report(string sJob, bool bOk, EM4205 oCard)
        {
            // ErrorCode is always passed, but the OK format has no {1}, so the code is printed
            // only on failure.
            Console.WriteLine(bOk ? "{0}: OK" : "{0}: failed, error {1:X4}", sJob, oCard.ErrorCode);
            return bOk;
        }
    }
}
