using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IT9000InterfaceDll
{
    /// <summary>
    /// What both sample plugins share: a form that lists lines, its language and its release.
    /// </summary>
    public abstract class SamplePluginBase
    {
        /// <summary>
        /// The form that Initialize hands the host.
        /// </summary>
        protected Form form;

        /// <summary>
        /// The lines that the form shows.
        /// </summary>
        protected ListBox list;

        /// <summary>
        /// The plugin's name.
        /// </summary>
        public abstract string PlugName { get; }

        /// <summary>
        /// What the plugin is for.
        /// </summary>
        public string Description { get { return "Sample plugin of the IT9000 plugin contract"; } }

        /// <summary>
        /// Who wrote the plugin.
        /// </summary>
        public string Author { get { return "IT9000InterfaceDll"; } }

        /// <summary>
        /// The plugin's version.
        /// </summary>
        public string Version { get { return "1.0"; } }

        /// <summary>
        /// Builds the form and fills it.
        /// </summary>
        protected Form CreateForm()
        {
            form = new Form();
            list = new ListBox { Dock = DockStyle.Fill };
            form.Controls.Add(list);
            UpdateUILanguage("en");
            UpdatePlug();
            return form;
        }

        /// <summary>
        /// The lines that the form shows now.
        /// </summary>
        protected abstract IEnumerable<string> GetLines();

        /// <summary>
        /// Titles the form in English, or in Chinese for "zh".
        /// </summary>
        public void UpdateUILanguage(string sLanguage)
        {
            form.Text = (sLanguage == "zh" ? "插件 " : "Plugin ") + PlugName;
        }

        /// <summary>
        /// Shows the lines anew.
        /// </summary>
        public void UpdatePlug()
        {
            list.Items.Clear();
            foreach (string sLine in GetLines())
            {
                list.Items.Add(sLine);
            }
        }

        /// <summary>
        /// Releases the form.
        /// </summary>
        public void DisposePlug()
        {
            form.Dispose();
        }
    }

    /// <summary>
    /// Sample single-device plugin: a simulated device whose data are a state buffer, an error and what the host sets.
    /// </summary>
    public class SampleDevicePlugin : SamplePluginBase, IIT9000Plugin, IIT9000Action, IIT9000Data
    {
        private int iHardwareAddr;

        private int iAddress;

        private bool bSingle;

        private readonly Dictionary<string, object> data = new Dictionary<string, object> { { "Buffer", "" }, { "Reply", "" }, { "Error", "" } };

        /// <summary>
        /// The plugin's name.
        /// </summary>
        public override string PlugName { get { return "SampleDevice"; } }

        /// <summary>
        /// Keeps the addresses and builds the form that shows them.
        /// </summary>
        public Form Initialize(int iHardwareAddr, bool bSingle, int iAddress)
        {
            this.iHardwareAddr = iHardwareAddr;
            this.bSingle = bSingle;
            this.iAddress = iAddress;
            return CreateForm();
        }

        /// <summary>
        /// The addresses, then each data entry.
        /// </summary>
        protected override IEnumerable<string> GetLines()
        {
            yield return "Hardware address: " + iHardwareAddr;
            yield return "Physical address: " + iAddress;
            yield return "Single: " + bSingle;
            foreach (KeyValuePair<string, object> entry in data)
            {
                yield return entry.Key + ": " + entry.Value;
            }
        }

        /// <summary>
        /// HD, Write and Read, each with one string parameter (type 0).
        /// </summary>
        public List<CActionField> GetActionList()
        {
            List<CActionField> lActions = new List<CActionField>();
            foreach (string sName in new[] { "HD", "Write", "Read" })
            {
                lActions.Add(new CActionField { ActionFunctionName = sName, ActionParamterCount = 1, ParamTypeList = new[] { 0 } });
            }
            return lActions;
        }

        /// <summary>
        /// HD sends a command of any words and Write a single word to the state buffer; Read copies the single named
        /// data entry to Reply; any other name is a device that takes up to 253 characters. Refused input goes to Error.
        /// </summary>
        public void ExceuteAction(string sActionName, string sParamters)
        {
            string sWord = sParamters.Trim();
            bool bOneWord = sWord.Length > 0 && sWord.IndexOf(' ') < 0;
            if (sActionName == "HD")
            {
                data["Buffer"] = sParamters;
            }
            else if ((sActionName == "Write" || sActionName == "Read") && !bOneWord)
            {
                data["Error"] = sActionName + " takes a single word: " + sParamters;
            }
            else if (sActionName == "Write")
            {
                data["Buffer"] = sWord;
            }
            else if (sActionName == "Read")
            {
                object value = null;
                GetData(sWord, ref value);
                data["Reply"] = value;
            }
            else if (sParamters.Length > 253)
            {
                data["Error"] = sActionName + " takes at most 253 characters";
            }
            else
            {
                data[sActionName] = sParamters;
            }
        }

        /// <summary>
        /// Each data entry, as a string (type 0).
        /// </summary>
        public List<CDataField> GetDataNameList()
        {
            List<CDataField> lFields = new List<CDataField>();
            foreach (string sName in data.Keys)
            {
                lFields.Add(new CDataField { DataName = sName, iDataType = 0 });
            }
            return lFields;
        }

        /// <summary>
        /// The named entry, or null where there is none.
        /// </summary>
        public void GetData(string DataName, ref object Value)
        {
            data.TryGetValue(DataName, out Value);
        }

        /// <summary>
        /// Sets or adds the named entry.
        /// </summary>
        public void SetData(string DataName, object Value)
        {
            data[DataName] = Value;
        }
    }

    /// <summary>
    /// Sample multi-device plugin: one form that lists every device it is handed.
    /// </summary>
    public class SampleMulDevicePlugin : SamplePluginBase, IIT9000MulDevice
    {
        private List<CMulDeviceBaseInformation> lDevices;

        /// <summary>
        /// The plugin's name.
        /// </summary>
        public override string PlugName { get { return "SampleMulDevice"; } }

        /// <summary>
        /// Keeps the list and builds the form that shows it.
        /// </summary>
        public Form Initialize(List<CMulDeviceBaseInformation> lst)
        {
            lDevices = lst;
            return CreateForm();
        }

        /// <summary>
        /// One line a device.
        /// </summary>
        protected override IEnumerable<string> GetLines()
        {
            foreach (CMulDeviceBaseInformation device in lDevices)
            {
                yield return device.DeviceType + " " + device.DeviceAliasName + ", hardware address " + device.iHardwareAddr + ", channel " + device.sChannelNumber;
            }
        }
    }

    /// <summary>
    /// The host's part: hands each device of a hardware connection definition to a plugin.
    /// </summary>
    public class SampleHost
    {
        /// <summary>
        /// One single-device plugin a device.
        /// </summary>
        public List<IIT9000Plugin> lPlugins = new List<IIT9000Plugin>();

        /// <summary>
        /// The plugins' forms, the multi-device one last.
        /// </summary>
        public List<Form> lForms = new List<Form>();

        /// <summary>
        /// The multi-device plugin over every sub device.
        /// </summary>
        public IIT9000MulDevice mulDevice = new SampleMulDevicePlugin();

        /// <summary>
        /// Walks the definition: a single-device plugin for each device, one multi-device plugin for all sub devices.
        /// </summary>
        public void Connect(CRelationInfo relation)
        {
            List<CMulDeviceBaseInformation> lst = new List<CMulDeviceBaseInformation>();
            if (relation.DeviceInformationList != null)
            {
                foreach (CDeviceInformation device in relation.DeviceInformationList)
                {
                    List<CSubDeviceInformation> lSubs = device.lSubDevicelList ?? new List<CSubDeviceInformation>();
                    SampleDevicePlugin plugin = new SampleDevicePlugin();
                    plugin.SetData("Name", device.Name);
                    lForms.Add(plugin.Initialize(device.DeviceID, lSubs.Count == 0, device.Addr));
                    lPlugins.Add(plugin);
                    foreach (CSubDeviceInformation sub in lSubs)
                    {
                        lst.Add(new CMulDeviceBaseInformation { DeviceType = device.VirKind, DeviceAliasName = sub.sSubDeviceName, iHardwareAddr = device.DeviceID, sChannelNumber = sub.iChannelNumber.ToString() });
                    }
                }
            }
            lForms.Add(mulDevice.Initialize(lst));
        }

        /// <summary>
        /// Releases every plugin.
        /// </summary>
        public void Disconnect()
        {
            foreach (IIT9000Plugin plugin in lPlugins)
            {
                plugin.DisposePlug();
            }
            mulDevice.DisposePlug();
        }

        /// <summary>
        /// Two devices, the second with two sub devices.
        /// </summary>
        public static CRelationInfo CreateRelation()
        {
            CDeviceInformation load = new CDeviceInformation { DeviceID = 2, Name = "Load", VirKind = "Load", Addr = 12 };
            load.lSubDevicelList = new List<CSubDeviceInformation>
            {
                new CSubDeviceInformation { sSubDeviceName = "LoadA", iChannelNumber = 1 },
                new CSubDeviceInformation { sSubDeviceName = "LoadB", iChannelNumber = 2 },
            };
            CDeviceInformation power = new CDeviceInformation { DeviceID = 1, Name = "Power", VirKind = "Power", Addr = 11 };
            return new CRelationInfo { RelationInfoName = "Bench", DeviceInformationList = new List<CDeviceInformation> { power, load } };
        }

        /// <summary>
        /// The value that GetData returns for the name.
        /// </summary>
        public static object Get(IIT9000Data data, string sName)
        {
            object value = null;
            data.GetData(sName, ref value);
            return value;
        }

        /// <summary>
        /// Connects the sample definition, runs each plugin's actions and data, shows the forms and releases them.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            SampleHost host = new SampleHost();
            host.Connect(CreateRelation());
            foreach (IIT9000Plugin plugin in host.lPlugins)
            {
                Console.WriteLine("{0} {1} by {2}: {3}", plugin.PlugName, plugin.Version, plugin.Author, plugin.Description);
                IIT9000Action action = (IIT9000Action)plugin;
                IIT9000Data data = (IIT9000Data)plugin;
                foreach (CActionField field in action.GetActionList())
                {
                    Console.WriteLine("action {0}({1} parameter)", field.ActionFunctionName, field.ActionParamterCount);
                }
                string[,] lRuns = { { "Write", "VOLT" }, { "Read", "Buffer" }, { "HD", "SYST:REM ON" }, { "Write", "two words" } };
                for (int i = 0; i < lRuns.GetLength(0); i++)
                {
                    action.ExceuteAction(lRuns[i, 0], lRuns[i, 1]);
                    Console.WriteLine("{0} \"{1}\": Buffer={2}, Reply={3}, Error={4}", lRuns[i, 0], lRuns[i, 1], Get(data, "Buffer"), Get(data, "Reply"), Get(data, "Error"));
                }
                data.SetData("Level", 5);
                foreach (CDataField field in data.GetDataNameList())
                {
                    Console.WriteLine("data {0} = {1}", field.DataName, Get(data, field.DataName));
                }
                plugin.UpdateUILanguage("zh");
                plugin.UpdatePlug();
            }
            host.mulDevice.UpdateUILanguage("zh");
            host.mulDevice.UpdatePlug();
            for (int i = 1; i < host.lForms.Count; i++)
            {
                host.lForms[i].Show();
            }
            Application.Run(host.lForms[0]);
            host.Disconnect();
        }
    }
}
