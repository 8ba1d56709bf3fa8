using System;

using System.Collections.Generic;




namespace IT9000InterfaceDll

{
    /// <summary>

    /// Hardware connection file management structure

    /// </summary>

    public class CRelationInfo

    {

        /// <summary>
        /// Name of this connection definition; no uniqueness or non-empty check is made here, so
        /// any lookup by name depends on the caller.
        /// </summary>
        public string RelationInfoName;



        //To this execution plan hardware connection definition in the type of

        public string RelationType;



        /// <summary>
        /// May be null or empty because nothing here creates it; code that walks it must check
        /// before iterating.
        /// </summary>
        public List<CDeviceInformation> DeviceInformationList;

    }



    /// <summary>

    /// Plug-hardware connection file between the types of hardware management structure

    /// </summary>

    public class CMulDeviceBaseInformation

    {

        /// <summary>
        /// Paired with DeviceAliasName and iHardwareAddr in each entry handed to
        /// IIT9000MulDevice.Initialize, which builds its form from the whole list.
        /// </summary>
        public string DeviceType;



        /// <summary>
        /// Plain string with no format rule; an empty or repeated alias is not rejected by this
        /// class.
        /// </summary>
        public string DeviceAliasName;



        //The hardware hard address

        public int iHardwareAddr;



        //Interface file of a instrument, channel detailed description of the need to



        public string sChannelNumber;

    }



    /// <summary>

    /// Operation function hardware management structure

    /// </summary>

    public class CActionField

    {

        //Function name

        public string ActionFunctionName;



        //The principle of amount of input parameter

        public int ActionParamterCount;



        //Types of parameters



        public int[] ParamTypeList;

    }



    /// <summary>

    ///  Command return hardware management structure

    /// </summary>

    public class CDataField

    {

        //Name of the command

        public string DataName;



        //The data types

        public int iDataType;

    }



    /// <summary>

    /// Hardware connection file management structure

    /// </summary>

    public class CDeviceInformation

    {

        //Equipment id number, in line with the rules of the progressive increase

        public int DeviceID;



        //Hardware device instrument name

        public string Name;



        //Hardware instrument equipment object that belongs to (instrument modules, devices, hardware connection)

        public string Actkind;



        //Hardware instrument associated virtual equipment type



        public string VirKind;



        //Hardware instrument driver type (idl, dll, lib, plug, 429, 5807)

        public string Type;



        //If it is a mac address card



        public string Interface;



        //The hardware interface parameters described to is a mac address card include the value of the equipment

        public string InterfacePrm;



        //Hardware instrument description file management



        public string VisaDesc;



        //Physical hardware address

        public int Addr;



        //A multiple equipment hardware interface (including at least one of interface parameters)

        public List<CSubDeviceInformation> lSubDevicelList;

    }



    /// <summary>

    /// Plug-for hardware connection between the types of hardware management structure

    /// </summary>

    public class CSubDeviceInformation

    {

        //The sub device name

        public string sSubDeviceName;



        //Belong to the instrument channel id



        public int iChannelNumber;

    }

}
