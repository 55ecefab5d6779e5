using System;
using System.Diagnostics;
using System.IO;
using ZALTALIO.DataAccess;
using Xunit;

namespace ZALTALIO.Tests
{
    /// <summary>
    /// RunApp.exe and shipper.exe run as processes from this folder, on main.db made here.
    /// </summary>
    public class ProcessTests
    {
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        public ProcessTests()
        {
            // The database goes in the programs' folder, where they look for their files.
            TestDatabase.Create(Folder);
            using (var ctx = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // In a fresh database OLD-1 gets ID 1 and NEW-2 gets ID 2.
                foreach (string code in new[] { "OLD-1", "NEW-2" })
                {
                    var order = new OrderInfo { OrderCode = code, TotalPrice = 20m, Quantity = 2, CreatedDate = DateTime.Now };
                    ctx.OrderInfos.AddObject(order);
                    // Saving inside the loop assigns order.OrderID before the item takes it.
                    ctx.SaveChanges();
                    ctx.OrderDetailInfos.AddObject(new OrderDetailInfo { OrderID = order.OrderID, ProductCode = "SKU-" + code, Quantity = 2, SalePrice = 10m, Status = 1, CreatedDate = DateTime.Now, ImportedDate = DateTime.Now, LastUpdatedDate = DateTime.Now });
                }
                ctx.SaveChanges();
            }
        }

        private static Process Start(string program)
        {
            // Started from another folder: each program must find its files beside itself.
            return Process.Start(new ProcessStartInfo(Path.Combine(Folder, program))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetTempPath()
            });
        }

        [Fact]
        public void ShipperPrintsTheNewestOrdersWithTheirItems()
        {
            Process shipper = Start("shipper.exe");
            // Read to the end before waiting, so a full output pipe cannot stall the child while
            // the test waits.
            string[] lines = shipper.StandardOutput.ReadToEnd().Trim().Split('\n');
            shipper.WaitForExit();

            Assert.Equal(0, shipper.ExitCode);
            // One Order line and one Item line per order.
            Assert.Equal(4, lines.Length);
            // Newest order first.
            Assert.StartsWith("Order 2 NEW-2", lines[0]);
            Assert.Contains("Item SKU-NEW-2 x 2", lines[1]);
            Assert.StartsWith("Order 1 OLD-1", lines[2]);
        }

        [Fact]
        public void RunAppStartsShipperFromItsFolderAndReturns()
        {
            Process runApp = Start("RunApp.exe");

            // The timeout makes a hanging RunApp fail the test instead of blocking it.
            Assert.True(runApp.WaitForExit(10000));
            // shipper.exe writes to the output it inherits from RunApp.
            Assert.Contains("Order 2 NEW-2", runApp.StandardOutput.ReadToEnd());
        }
    }
}
