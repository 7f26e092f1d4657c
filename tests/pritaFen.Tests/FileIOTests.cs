/*
 * Checks that FileIO reads debug_config.txt from the program's base directory, skips lines
 * starting with '#', and, when a key is repeated, keeps its last value.
 */
using System;
using System.IO;
using pritaFen;
using Xunit;

namespace pritaFen.Tests
{
    public class FileIOTests
    {
        [Fact]
        public void DebugConfigIsReadBesideTheProgramAndTheLastLineForAKeyWins()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "debug_config.txt");
            File.WriteAllLines(path, new[]
            {
                "# comment",
                "app-ver=1.0.0",
                "app-ver-check-url=http://127.0.0.1:8080/ver.txt",
                "app-ver=2.3.4",
            });
            // The finally block deletes the file even when an assertion fails, so a stray config
            // cannot affect later runs.
            try
            {
                FileIO io = new FileIO();
                Assert.True(io.debugConfig_init());
                // app-ver appears twice; 1.0.0 is replaced by 2.3.4 because the later line wins.
                Assert.Equal("2.3.4", io.getAppVersion());
                Assert.Equal("http://127.0.0.1:8080/ver.txt", io.getAppVersionCheckUrl());
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
