/*
 * Checks that resources load from where the program looks for them: a localized string, a contact
 * label mapping, a bitmap that keeps its size after a brightness change, and the default ringtone
 * under sounds beside the program.
 */
using System;
using System.Drawing;
using System.IO;
using pritaFen;
using Xunit;

namespace pritaFen.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void StringsBitmapsAndSoundsAreFoundWhereTheProgramLooks()
        {
            Assert.Equal("OK", LogArchive.Localizer.getString("STR_C_OK"));
            Assert.Equal("Other", Contacts.getLabel("Fax"));
            Image button = pritaFen.Properties.Resources.keypad_btn_number1;
            Assert.Equal(button.Size, ImageAdjuster.AdjustBrightness(button, 50).Size);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sounds", pritaFen.Properties.Settings.Default.DEFAULT_RT)));
        }
    }
}
