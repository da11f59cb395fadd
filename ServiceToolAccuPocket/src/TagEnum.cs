/*
 * Gives the device's tag numbers names, so the view models can request, send and match tags. The
 * refresh loop requests every member once per cycle. Each value is distinct, so the 45 members
 * give 45 requests per cycle.
 */
namespace ServiceToolAccuPocket
{
    /// <summary>
    /// Enum.GetValues returns members sorted by value, not in declaration order. The loop therefore
    /// asks for Systemtime (1), then Iout (2), and ends with TorchButtons (191).
    /// </summary>
    public enum TagEnum
    {
        FirmwareVersion = 10,
        BootloaderVersion = 46,
        UIVersion = 48,
        AccuVersion = 112,
        DeviceType = 157,
        TBusDevice = 185,
        Iout = 2,
        Uout = 71,
        Uin = 7,
        Temp1 = 8,
        Temp2 = 45,
        Pout = 69,
        Iin = 82,
        Temp1FanOn = 52,
        Temp2FanOn = 53,
        TempAccu = 109,
        Health = 122,
        Capacity = 121,
        RealCapacity = 110,
        CycleCounts = 111,
        SerialNbBMZ = 113,
        AccuProductionDate = 115,
        AccuErrorcounters = 118,
        Ucells = 119,
        AccuMaxRatings = 154,
        Icharge = 107,
        TempAccuFanOn = 124,
        UITest = 132,
        FanState = 152,
        ValveState = 140,
        SetFactoryDefault = 151,
        SetDummyError = 184,
        TorchButtons = 191,
        DatamatrixPowersource = 149,
        DatamatrixUI = 150,
        TigWeldTime = 141,
        StickWeldTime = 142,
        CELWeldTime = 143,
        Systemtime = 1,
        RTCTime = 135,
        HybridWeldTime = 186,
        ColdErrorCounter = 190,
        OperatingHours = 189,
        ActiveErrors = 58,
        MachineSerialNumber = 153
    }
}
