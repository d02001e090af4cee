/*
 * Reads the SKU number from the first WMI Win32_ComputerSystem object and prints FAIL with exit
 * code -1 when it parses as an integer of 900 or more, otherwise PASS with exit code 0.
 */
using System;
using System.Management;

namespace CheckRun
{
    class Program
    {
        static void Main(string[] args)
        {
            var systemSKUNumber = GetSystemSKUNumber();

            // A SKU of "950" fails, while "120", an empty value or a non-numeric one such as "ABC"
            // passes.
            if (!String.IsNullOrEmpty(systemSKUNumber) && Int32.TryParse(systemSKUNumber, out int systemSKUNumberNum) && systemSKUNumberNum >= 900)
            {
                Console.WriteLine("CheckRun result=FAIL");
                Environment.Exit(-1);
            }
            else
            {
                Console.WriteLine("CheckRun result=PASS");
                Environment.Exit(0);
            }
        }

        private static string GetSystemSKUNumber()
        {
            string result = "";
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem"))
                {
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        // Only the first returned object is read, and a missing property becomes
                        // an empty string.
                        result = queryObj["SystemSKUNumber"] != null ? queryObj["SystemSKUNumber"].ToString() : "";
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any WMI error leaves the result empty, which Main reports as PASS.
            return result;
        }
    }
}
