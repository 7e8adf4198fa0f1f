namespace OmniAdmin.Devices.Client
{
    /// <summary>
    /// The screen type of a client device: the ScreenType of its ClientConfig.cfgx entry (ITDeviceConfig.DeviceScreenType).
    /// The numbers are those the designer draws each device skin for (DisplaySkin.ClassFactory): 1 and 3 the
    /// Windows CE skin, 2 Windows Mobile 5, 5 Windows Mobile 6, 6 Embedded Handheld, 7-9 Android, 10 iOS, and any
    /// other, such as the PC client's 0, the PC skin.
    /// </summary>
    public enum TypeOfClientDeviceScreen
    {
        PC = 0,
        Scanner = 1,
        ColorTouchScreen = 2,
        GrayscaleTouchScreen = 3,
        Windows = 4,
        VGAScreen = 5,
        QVGAScreen = 6,
        Android = 7,
        AndroidTablet = 8,
        AndroidScanner = 9,
        iOS = 10
    }
}
