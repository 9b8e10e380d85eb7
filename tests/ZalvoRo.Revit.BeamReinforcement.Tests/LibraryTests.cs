using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using PelreLia.Gui;
using Xunit;
using ZalvoRo.Revit.Extentions.Calculate.Heating;
using ZalvoRo.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using ZalvoRo.Revit.Extentions.KeyNotes;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Framing.Update;
using ZalvoRo.Revit.FramingExtensions4D.Classes.WorkShop.VM;
using ZalvoRo.SmartBrowser.Mui;
using ZalvoRo.SplitExtentions.HelperClasses;

namespace ZalvoRo.Revit.BeamReinforcement.Tests
{
    /// <summary>The public calls of the small library classes kept in the build.</summary>
    public class LibraryTests
    {
        [Fact]
        public void KeyDataFileRoundTripsThroughXml()
        {
            var file = new KeyDataFile();
            file.Elements.Add(new KeyData { Key = "1.1", Comment = "c", Properties = { new PropertyData("Mark", "B1") } });
            var serializer = new XmlSerializer(typeof(KeyDataFile));
            var writer = new StringWriter();
            serializer.Serialize(writer, file);

            var read = (KeyDataFile)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal("1.1", read.Elements.Single().Key);
            Assert.Equal("B1", read.Elements.Single().Properties.Single().PropertyValue);
            Assert.Contains("PropertyName=\"Mark\"", writer.ToString());
        }

        [Fact]
        public void SortMarkViewItemPrintsEveryMark()
        {
            var item = new SortMarkViewItem { CurrentMark = "A", NewMark = "B", CalculatedSortMarkId = "3" };

            Assert.Equal("CurrentMark : A, New Mark : B, Sort Mark Id : , Last Sort Mark Id : , Calculated Index : 3, Last Calculated Index : ", item.ToString());
        }

        [Fact]
        public void RadiatorSymbolInfoPrintsSymbolPowerAndLength()
        {
            var doc = Document.Open(WriteModel("<Family Id='1' Name='Radiator' Category='OST_GenericModel' /><FamilySymbol Id='7' Name='R' Family='1' />"));
            var info = new RadiatorSymbolInfo((FamilySymbol)doc.GetElement(new ElementId(7)), 500, 2);

            Assert.Equal("symbolId=7;Power=500;Length=2", info.ToString());
        }

        [Fact]
        public void GuiDisableCompatibleTextRenderingReachesNestedControls()
        {
            var button = new Button { UseCompatibleTextRendering = true };
            var label = new Label { UseCompatibleTextRendering = true };
            var group = new GroupBox { UseCompatibleTextRendering = true };
            group.Controls.Add(button);
            var form = new Form();
            form.Controls.Add(group);
            form.Controls.Add(label);

            GuiDisableCompatibleTextRendering.Run(form);

            Assert.False(button.UseCompatibleTextRendering);
            Assert.False(label.UseCompatibleTextRendering);
            Assert.False(group.UseCompatibleTextRendering);
        }

        [Fact]
        public void LeftRightManagerFindsASingleSegment()
        {
            Assert.True(new LeftRightManager(1, 0).IsTopOrBottomSegmentSingleOne());
            Assert.True(new LeftRightManager(0, 1).IsTopOrBottomSegmentSingleOne());
            Assert.False(new LeftRightManager(1, 1).IsTopOrBottomSegmentSingleOne());
            Assert.False(new LeftRightManager(2, 0).IsTopOrBottomSegmentSingleOne());
        }

        [Fact]
        public void ElementAndIdAndNameShowsSheetsWithTheirNumber()
        {
            Assert.Equal("A101 - Plan", new ElementAndIdAndName(new ViewSheet { Name = "Plan", SheetNumber = "A101" }).Name);
            Assert.Equal("Level 1", new ElementAndIdAndName(new Level { Name = "Level 1" }).Name);
        }

        [Fact]
        public void LocalizedAttributeDescriptionIsTheLocalizedText()
        {
            Assert.Equal("[Beam Link]", new LocalizedAttributeSplitExtensions("cBeamLink", "default", "[", "]").Description);
            Assert.Equal("Default text", new LocalizedAttributeSplitExtensions("noSuchKey", "Default text").Description);
        }

        [Fact]
        public void SmartBrowserMuiLocalizesTextsAndControls()
        {
            var panel = new Panel { Name = "panel" };
            var label = new Label { Name = "cBeamLink", Text = "?" };
            panel.Controls.Add(label);

            SmartBrowserMui.SetControlsText(panel);

            Assert.Equal("Beam Link", label.Text);
            Assert.Equal("", panel.Text);
            Assert.Equal("Settings", SmartBrowserMui.GetString("settingsPullDown"));
            Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchKey", "fallback"));
        }

        static string WriteModel(string elements)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Model>" + elements + "</Model>");
            return path;
        }
    }
}
