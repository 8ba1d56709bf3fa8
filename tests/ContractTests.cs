/*
 * Checks the plugin contract end to end through SampleHost.Connect, so each test sees plugins and
 * forms wired as Main wires them. Plugins and forms are picked by index, relying on Connect's
 * order: device plugins in the definition's order, then the multi-device form last. Form contents
 * are read back from the list the base class puts on each form. That list changes only on
 * UpdatePlug, so tests call it after changing data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IT9000InterfaceDll
{
    /// <summary>
    /// One test a job of the plugin contract, through the sample host and plugins as Main joins them.
    /// </summary>
    public class ContractTests
    {
        /// <summary>
        /// Each test builds a fresh host, so no plugin data carries over from one test to the next.
        /// </summary>
        private static SampleHost Connect(CRelationInfo relation)
        {
            SampleHost host = new SampleHost();
            host.Connect(relation);
            return host;
        }

        /// <summary>
        /// Controls[0] works because CreateForm adds the ListBox as the form's only control; the
        /// items are what GetLines yielded at the last UpdatePlug.
        /// </summary>
        private static List<string> Lines(Form form)
        {
            return ((ListBox)form.Controls[0]).Items.Cast<string>().ToList();
        }

        [Fact]
        public void SingleDevicePluginShowsItsDeviceAndFollowsLanguageUpdateAndDispose()
        {
            SampleHost host = Connect(SampleHost.CreateRelation());
            // Index 1 is Load, the second device in CreateRelation's list; it has two sub devices,
            // hence Single: False.
            IIT9000Plugin plugin = host.lPlugins[1];
            Form form = host.lForms[1];
            Assert.Equal(new[] { "Hardware address: 2", "Physical address: 12", "Single: False" }, Lines(form).Take(3));
            // Name is shown because Connect calls SetData before Initialize builds and fills the
            // form.
            Assert.Contains("Name: Load", Lines(form));
            plugin.UpdateUILanguage("zh");
            Assert.Equal("插件 SampleDevice", form.Text);
            ((IIT9000Action)plugin).ExceuteAction("Write", "VOLT");
            // Without this call the list would still show the empty Buffer it was first filled
            // with.
            plugin.UpdatePlug();
            Assert.Contains("Buffer: VOLT", Lines(form));
            plugin.DisposePlug();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MulDevicePluginBuildsOneFormFromTheWholeList()
        {
            SampleHost host = Connect(SampleHost.CreateRelation());
            // The multi-device form is added after every device form, so Last picks it; only
            // Load's sub devices appear, since Power has none.
            Form form = host.lForms.Last();
            Assert.Equal(new[] { "Load LoadA, hardware address 2, channel 1", "Load LoadB, hardware address 2, channel 2" }, Lines(form));
            host.mulDevice.UpdateUILanguage("zh");
            Assert.Equal("插件 SampleMulDevice", form.Text);
            host.Disconnect();
            // Disconnect disposes each device plugin's form and the multi-device form, which
            // together make up all of lForms.
            Assert.True(host.lForms.All(f => f.IsDisposed));
        }

        [Fact]
        public void ActionsAreListedAndWriteKeepsItsWordForRead()
        {
            SampleHost host = Connect(SampleHost.CreateRelation());
            IIT9000Action action = (IIT9000Action)host.lPlugins[0];
            IIT9000Data data = (IIT9000Data)action;
            Assert.Equal(new[] { "HD", "Write", "Read" }, action.GetActionList().Select(a => a.ActionFunctionName));
            action.ExceuteAction("Write", "VOLT");
            // Read's parameter names an entry; Buffer holds VOLT, so Reply becomes VOLT.
            action.ExceuteAction("Read", "Buffer");
            Assert.Equal("VOLT", SampleHost.Get(data, "Reply"));
            // HD keeps the whole string, space included, where Write would refuse it.
            action.ExceuteAction("HD", "SYST:REM ON");
            Assert.Equal("SYST:REM ON", SampleHost.Get(data, "Buffer"));
            Assert.Equal("", SampleHost.Get(data, "Error"));
        }

        [Fact]
        public void InputThatBreaksTheRuleIsReportedThroughTheErrorEntry()
        {
            SampleHost host = Connect(SampleHost.CreateRelation());
            IIT9000Action action = (IIT9000Action)host.lPlugins[0];
            IIT9000Data data = (IIT9000Data)action;
            action.ExceuteAction("Write", "VOLT");
            action.ExceuteAction("Write", "two words");
            // A refused Write leaves Buffer at its earlier VOLT.
            Assert.Equal("VOLT", SampleHost.Get(data, "Buffer"));
            Assert.Equal("Write takes a single word: two words", SampleHost.Get(data, "Error"));
            // 254 is one past the limit, so no Power entry is created and Get returns null; 253 is
            // the longest length accepted.
            action.ExceuteAction("Power", new string('x', 254));
            Assert.Equal("Power takes at most 253 characters", SampleHost.Get(data, "Error"));
            Assert.Null(SampleHost.Get(data, "Power"));
            action.ExceuteAction("Power", new string('x', 253));
            Assert.Equal(new string('x', 253), SampleHost.Get(data, "Power"));
        }

        [Fact]
        public void DataIsListedAndSetDataComesBackFromGetData()
        {
            SampleHost host = Connect(SampleHost.CreateRelation());
            IIT9000Data data = (IIT9000Data)host.lPlugins[0];
            data.SetData("Level", 5);
            // The expected order is insertion order: the three initial entries, Name from Connect,
            // then Level.
            Assert.Equal(new[] { "Buffer", "Reply", "Error", "Name", "Level" }, data.GetDataNameList().Select(f => f.DataName));
            Assert.Equal(5, SampleHost.Get(data, "Level"));
            Assert.Equal("Power", SampleHost.Get(data, "Name"));
        }

        [Fact]
        public void HostWalksTheDefinitionAndTakesANullDeviceList()
        {
            SampleHost host = Connect(SampleHost.CreateRelation());
            Assert.Equal(2, host.lPlugins.Count);
            Assert.Equal(new[] { "Hardware address: 1", "Physical address: 11", "Single: True" }, Lines(host.lForms[0]).Take(3));
            // With no device list set there are no device plugins, and the only form is the
            // multi-device one, with no lines.
            SampleHost empty = Connect(new CRelationInfo());
            Assert.Empty(empty.lPlugins);
            Assert.Empty(Lines(empty.lForms.Single()));
        }
    }
}
