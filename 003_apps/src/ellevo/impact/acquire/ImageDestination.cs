namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Collection containing properties and features of the image destination to be used.
    /// </summary>
    /// <remarks>
    /// Color conversions done by the internal conversion will be carried out based upon properties
    /// supplied within the GenICam::ImageProcessing section. Please note that color conversions will
    /// only work if the pixel format supplied acotrding to interpretation described within the GenICam::ImageProcessing section
    /// reports Bayer as the color format.</remarks>
    public sealed class ImageDestination : ComponentCollection
    {
        /// <summary>Contains the determined pixel format.
        /// <para>This property can be used to set the pixel format. As a result the chunk size will be calculated automatically in chunk mode.<br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: Expert<br/>
        /// streamable: Yes<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly EnumPropertyI<TImageDestinationPixelFormat> pixelFormat = new EnumPropertyI<TImageDestinationPixelFormat>();
        /// <summary>Set the scaler operation mode.
        /// <para>This property allows to change the mode in which the internal scaler is working.<br/>
        /// The scaler operation mode may be changed from non critical to critical and back at any time.<br/>
        /// Upon a change between critical and non critical operation modes (which will happen depending upon the incoming image size)
        /// the memory for images that still might be displayed at any time (Result already converted images (RAPID BMP display)) will be
        /// adjusted accordingly (usually memory will be freed here), thus invalidating references to freed memory during GUI operations, so to speak.
        /// To avoid this problems an immediate GUI update is forced if this property is changed explicitly.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: User<br/>
        /// streamable: Yes<br/>
        /// default value: Auto<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly EnumPropertyI<TScalerMode> scalerMode = new EnumPropertyI<TScalerMode>();
        /// <summary>Set the interpolation mode for the scaler.
        /// <para>This property allows to change the mode in which the internal scaler is working, especially selecting the interpolation algorithm used.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: User<br/>
        /// streamable: Yes<br/>
        /// default value: Linear<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly EnumPropertyI<TScalerInterpolationMode> scalerInterpolationMode = new EnumPropertyI<TScalerInterpolationMode>();
        /// <summary>Turn the scaler AOI on or off.
        /// <para>This property allows to switch the scaler AOI on or off. Therefore should not be changed while images are being displayed.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: User<br/>
        /// streamable: Yes<br/>
        /// default value: Off<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly EnumPropertyI<TBoolean> scalerAoiEnable = new EnumPropertyI<TBoolean>();
        /// <summary>Contains the height of the scaler AOI.
        /// <para>This property contains the height of the resulting image.<br/>
        /// This setting can't be changed unless the scaler AOI is enabled.<br/>
        /// If the AOI parameters do not match the image dimensions the maximum possible valid AOI will be chosen including an exception notification.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: User<br/>
        /// streamable: Yes<br/>
        /// unit: [pixel]<br/>
        /// default value: 758<br/>
        /// maximum value: 768<br/>
        /// minimum value: 1<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI scalerAoiHeight = new PropertyI();
        /// <summary>Contains the x-offset for the scaler AOI.
        /// <para>This property contains the x-offset for the result image.<br/>
        /// If the AOI parameters do not match the image dimensions the maximum possible valid AOI will be chosen including an exception notification.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: User<br/>
        /// streamable: Yes<br/>
        /// unit: [pixel]<br/>
        /// default value: 126<br/>
        /// maximum value: 1022<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI scalerAoiStartX = new PropertyI();
        /// <summary>Contains the y-offset for the scaler AOI.
        /// <para>This property contains the y-offset for the result image.<br/>
        /// If the AOI parameters do not match the image dimensions the maximum possible valid AOI will be chosen including an exception notification.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: User<br/>
        /// streamable: Yes<br/>
        /// unit: [pixel]<br/>
        /// default value: 157<br/>
        /// maximum value: 766<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI scalerAoiStartY = new PropertyI();
        /// <summary>Contains the width of the scaler AOI.
        /// <para>This property contains the width of the resulting image.<br/>
        /// This setting can't be changed unless the scaler AOI is enabled.<br/>
        /// If the AOI parameters do not match the image dimensions the maximum possible valid AOI will be chosen including an exception notification.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: User<br/>
        /// streamable: Yes<br/>
        /// unit: [pixel]<br/>
        /// default value: 895<br/>
        /// maximum value: 1024<br/>
        /// minimum value: 1<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI scalerAoiWidth = new PropertyI();
        /// <summary>Contains the width of the acquired image in pixel
        /// <para>This property reports the effective width of the currently acquired image in pixels<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read<br/>
        /// visibility: Expert<br/>
        /// streamable: Yes<br/>
        /// unit: [pixel]<br/>
        /// default value: 640<br/>
        /// maximum value: 1280<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI imageWidth = new PropertyI();
        /// <summary>Contains the height of the acquired image in pixel
        /// <para>This property reports the effective height of the currently acquired image in pixels.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read<br/>
        /// visibility: Expert<br/>
        /// streamable: Yes<br/>
        /// unit: [pixel]<br/>
        /// default value: 480<br/>
        /// maximum value: 1024<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI imageHeight = new PropertyI();
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Contains the collection's constructor.
        /// </summary>
        /// <param name="device">An instance of an object of class <see cref="Device">Device</see>.</param>
        public ImageDestination(Device device) :
            this(device, "Base")      // this will construct an instance that controls the device's base image destination
        //-----------------------------------------------------------------------------
        {
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Contains the collection's constructor.
        /// </summary>
        /// <param name="device">An instance of an object of class <see cref="Device">Device</see>.</param>
        /// <param name="settingName">The name of the setting in which the image destination collection is found. The default value is "Base".</param>
        public ImageDestination(Device device, string settingName) :
            base(device)
        //-----------------------------------------------------------------------------
        {
            // The locator starts at the setting list named by settingName, so instances built with
            // different setting names address separate property sets of the same device.
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // Narrows the search base to the "ImageDestination" list inside that setting; every
            // name bound after this is looked up relative to that list.
            locator.bindSearchBase(locator.searchbase_id, "ImageDestination");
            // The collection's own handle is the ImageDestination list, not the setting. It is
            // kept here because the search base is moved into "ScalerAoi" below and has to be
            // restored from this value.
            this.hObj_ = locator.searchbase_id;
            locator.bindComponent(pixelFormat, "PixelFormat");
            locator.bindComponent(scalerMode, "ScalerMode");
            locator.bindComponent(scalerInterpolationMode, "ScalerInterpolationMode");
            locator.bindComponent(scalerAoiEnable, "ScalerAoiEnable");
            // "ScalerAoi" is optional. When findComponent returns -1 the four AOI fields are never
            // bound, so code using scalerAoiHeight, scalerAoiStartX, scalerAoiStartY or
            // scalerAoiWidth must allow for that case.
            if (locator.findComponent("ScalerAoi") != -1)
            {
                // Moves the search base one level down; "H", "X", "Y" and "W" are looked up inside
                // the ScalerAoi list, not at the ImageDestination level.
                locator.bindSearchBase(locator.searchbase_id, "ScalerAoi");
                locator.bindComponent(scalerAoiHeight, "H");
                locator.bindComponent(scalerAoiStartX, "X");
                locator.bindComponent(scalerAoiStartY, "Y");
                locator.bindComponent(scalerAoiWidth, "W");
            }
            // Returns the search base to the ImageDestination list saved in hObj_. This must stay
            // after the AOI block and before the next two bindings, or "ImageWidth" and
            // "ImageHeight" would be searched inside ScalerAoi. When ScalerAoi was absent it
            // rebinds to the list that was already the search base.
            locator.bindSearchBase(hObj_);
            locator.bindComponent(imageWidth, "ImageWidth");
            locator.bindComponent(imageHeight, "ImageHeight");
        }
    }
}
