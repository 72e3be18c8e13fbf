using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Text;


namespace ellevo.impact.acquire {
    /// <summary>
    /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span>
    /// Takes a virtual device setting container object, that controls settings of the virtual generator device.
    /// </p>
    /// </summary>
    public sealed class CameraSettingsVirtualDevice : CameraSettingsBase
    {
        // virtual device specific general properties.
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Number of parts the internal image buffers are split into.</p>
        /// <p>With this property the number of parts the internal image buffers (Raw, Rgb_888_Planar and HalfScale) are split into can be specified.
        /// By default the whole image will be copied into the internal image buffers. Dividing this buffer into several smaller parts is e.g. required
        /// when the main application processing the images accesses both parts of the buffers in parallel, so serialization may be necessary.</p>
        /// </summary>
        public readonly PropertyI bufferPartCount = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Selects the AOI simulation mode of the virtual device.</p>
        /// <p>This property controls the AOI size of the virtual generator device. Defining <i>FullSensor</i> will select the maximum resolution possible, <i>TestSensor</i> will create a test image
        /// covering the whole image even in VGA resolution, etc.</p>
        /// </summary>
        public readonly EnumPropertyI<TCameraAoiMode> aoiMode = new EnumPropertyI<TCameraAoiMode>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Gain to be applied to the virtual device.</p>
        /// <p>Not used in this device!</p>
        /// </summary>
        public readonly PropertyF gain_dB = new PropertyF();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Controls sensor response of the virtual device.</p>
        /// <p>This property controls different ways the virtual device simulates a respective result. Possible values are:</p>
        /// <span class='HighLightText0'>ttmLinearIncrement : </span><p>Every attempt to acquire an image will increment a simTestValue one higher   (default)</p>
        /// <span class='HighLightText0'>ttmLinearDecrement : </span><p>Every attempt to acquire an image will increment a simTestValue one lower.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementLeftRightPattern : </span><p>The test image will be heavily degraded in the left part of the image and undamaged to the right, will increase as the correction counter is increased.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementRightLeftPattern : </span><p>The test image will be heavily degraded in the right part of the image and undamaged to the left, will increase as the correction counter is decreased.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementTopDownPattern : </span><p>The test image will be heavily degraded in the upper part of the image and undamaged to the bottom, will increase as the correction counter is increased.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementBottomUpPattern : </span><p>The test image will be heavily degraded in the lower part of the image and undamaged to the top, will increase as the correction counter is increased.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementWithPartialPartTransferFailure : </span><p>Every attempt to acquire an image will increment a channel test value, but the channel is aborted before it is finished.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementWithExposureTrigger : </span><p>Pictures are acquired at expose time controlled by TriggerSource.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementWithPWMTrigger : </span><p>Pictures are acquired depending on incoming PWM trigger signals. Only relevant for HIGH and LOW TriggerSource.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementWithExposureTriggerAndPWM : </span><p>Pictures are acquired at expose time controlled by TriggerSource and depending on incoming PWM trigger signals. Only relevant for HIGH and LOW TriggerSource.</p>
        /// </summary>
        public readonly EnumPropertyI<TVirtualDeviceTestMode> testMode = new EnumPropertyI<TVirtualDeviceTestMode>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Bit depth of the data that will be created.</p>
        /// <p>This property controls the bit depth of the data that will be created. If set to 0 data in the bit depth of the currently used pixel format will be
        /// generated. Setting this property to other valid values (for example setting it to 10 will generate data in the bit range [0, 1023])
        /// results in some extra processing to reshape the data into this new bit depth. Be aware that for this to work the value of this property
        /// has to be a valid one, i.e. it has to be in [m,M] where m has to be the smallest bit depth supported by TDMR, and M has to be the current bit depth of the currently used pixel format.
        /// Other values will be ignored.</p>
        /// </summary>
        public readonly PropertyI channelBitDepth = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Index of the 'hidden'/'virtual' image that gets transferred, but not 'visible' to external applications.</p>
        /// <p>Imitating a 'real' hardware device this function can be used to simulate the DMA transfer in cases the acquired
        /// image's width is not aligned to a 128 byte boundary. See also function <a href="TDMR_Function.html#2.13.7.0">paddingX</a>.</p>
        /// </summary>
        public readonly PropertyI paddingX = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Defines the type of geometric transformation that will be done by software after the data has been acquired for the X-direction.</p>
        /// <p>Possible values are:</p>
        /// <span class='HighLightText0'>tcxgLinear : </span><p>No further actions</p>
        /// <span class='HighLightText0'>tcxgReorderedCubic : </span><p>Colors of neighboring pixels or Bayer color filters are swapped</p>
        /// <span class='HighLightText0'>tcxgReverseX : </span><p>The picture is reversed along the X-direction (vertical reflection)</p>
        /// <span class='HighLightText0'>tcxgReorderedCubicReverseX : </span><p>Colors of neighboring pixels or Bayer color filters are swapped and the picture is reversed along the X-direction</p>
        /// </summary>
        public readonly EnumPropertyI<TCameraTapsXGeometry> tapsXGeometry = new EnumPropertyI<TCameraTapsXGeometry>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Defines the type of geometric transformation that will be done by software after the data has been acquired for the Y-direction.</p>
        /// <p>Possible values are:</p>
        /// <span class='HighLightText0'>tcygLinear : </span><p>No further actions</p>
        /// <span class='HighLightText0'>tcygReverseY : </span><p>The picture is reversed along the Y-direction (horizontal reflection)</p>
        /// </summary>
        public readonly EnumPropertyI<TCameraTapsYGeometry> tapsYGeometry = new EnumPropertyI<TCameraTapsYGeometry>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Time in [us] the virtual device introduces after an image has been acquired until the images gets delivered to the user application.</p>
        /// <p>This time accounts for the simulated time needed in image capture and transfer to system memory.</p>
        /// </summary>
        public readonly PropertyI frameDelay_us = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Path to the image directory to load the images from, when simulating a virtual camera.</p>
        /// <p>If a path name is found in this property, all images of identical type and dimension will be loaded into memory and will be copied to the image acquisition buffer
        /// when an image is request instead of creating a synthetic image. The images found will stay in memory until the device is reset or closed. In addition to the efficient usage of
        /// memory this also means that changes to the folder will be visible for the first 'acquisition' only. Then the memorized images will be displayed.</p>
        /// </summary>
        public readonly PropertyS imageDirectory = new PropertyS();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Can be used to specify the type of images that get delivered in ttmLinearIncrementFromFile mode.</p>
        /// <p>When this property is left on 'itAll' all images in the folder defined via <a href="welbeRo_CPP_CameraSettingsVirtualDevice_cs__imageDirectory.html">imageDirectory</a> will be memorized (if the corresponding value is
        /// not equal to an empty string) and <a href="welbeRo_CPP_CameraSettingsVirtualDevice_cs__testMode.html">testMode</a> can be switched to ttmLinearIncrementFromFile for image simulation. Please note
        /// that in this case e.g. all RGB, YUV422 and YUV411 images must have identical dimensions to a RGB image, all grayscale images must have identical dimension to a grayscale image etc.</p>
        /// <p>Images will be memorized in the same manner as they're organized on the disk in order to reduce runtime overhead. This property offers an efficient way to
        /// e.g. filter out the images to generate for the user by specifying only one type of image.</p>
        /// </summary>
        public readonly EnumPropertyI<TVirtualDeviceImageType> imageType = new EnumPropertyI<TVirtualDeviceImageType>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Defines the RGB composition of the different colors of the image generated by the virtual generator device or loaded from an external file.</p>
        /// <p>This defines the color of the first picture element of the image.</p>
        /// </summary>
        public readonly EnumPropertyI<TBayerMosaicParity> bayerMosaicParity = new EnumPropertyI<TBayerMosaicParity>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Defines the width of the color bars in a test image.</p>
        /// <p>In multiple places of welbeRo Acquire a test image, that is drawn in software instead of being grabbed from a sensor, can be requested. This property can be used
        /// to control the width of the colored bars in this test image.</p>
        /// </summary>
        public readonly PropertyI testImageBarWidth = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Sets the user data information for the device.</p>
        /// <p>Sets the user data information as 'user' meta data. This data can later be accessed by using the <a href="Method.html">Method</a> <i>Functions.
        /// generalCaptureDescriptor.getStr</i> with the name <i>UserData</i>.
        /// </p>
        /// </summary>
        public readonly PropertyS userData = new PropertyS();

        /// <summary>
        /// Binds to the setting named "Base". Use the two-argument constructor to reach any other
        /// setting.
        /// </summary>
        public CameraSettingsVirtualDevice(Device device) : this(device, "Base")
        {
        }


        /// <summary>
        /// The base constructor runs before this body and sets hObj_, which the locator below
        /// needs. The field initializers run even earlier, so every field passed to bindComponent
        /// already holds its own property object.
        /// </summary>
        public CameraSettingsVirtualDevice(Device device, String settingName) : base(device, settingName)
        {
            // The locator looks up components under this setting's handle, so each name below is
            // searched within this setting only.
            ComponentLocator locator = new ComponentLocator(hObj_);
            // The string, not the C# field name, decides which component is bound. Renaming a
            // field is harmless, but changing a string binds the field to a different component or
            // to none.
            locator.bindComponent(this.bufferPartCount, "BufferPartCount");
            // The enum-backed properties are bound the same way as the plain ones. The enum type
            // only affects how their integer values are converted when read or written.
            locator.bindComponent(this.aoiMode, "AoiMode");
            locator.bindComponent(this.gain_dB, "Gain_dB");
            // testMode and the properties that shape its output (imageDirectory, imageType,
            // channelBitDepth, the taps geometries) are bound independently. This constructor sets
            // no values, so they keep whatever the device holds.
            locator.bindComponent(this.testMode, "TestMode");
            locator.bindComponent(this.channelBitDepth, "ChannelBitDepth");
            locator.bindComponent(this.paddingX, "PaddingX");
            locator.bindComponent(this.tapsXGeometry, "TapsXGeometry");
            locator.bindComponent(this.tapsYGeometry, "TapsYGeometry");
            locator.bindComponent(this.frameDelay_us, "FrameDelay_us");
            // imageDirectory and userData are string properties. They go through the same binding
            // call as the numeric and enum ones.
            locator.bindComponent(this.imageDirectory, "ImageDirectory");
            locator.bindComponent(this.imageType, "ImageType");
            locator.bindComponent(this.bayerMosaicParity, "BayerMosaicParity");
            locator.bindComponent(this.testImageBarWidth, "TestImageBarWidth");
            // Adding a property to this class takes both a readonly field with an initializer and
            // a matching bindComponent call here. Without the call, the field's property object is
            // never bound to a component.
            locator.bindComponent(this.userData, "UserData");
        }
    }

}
