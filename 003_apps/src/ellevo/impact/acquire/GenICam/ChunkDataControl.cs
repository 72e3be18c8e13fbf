using System.Drawing;
using System.Linq;

namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// This category contains the chunk features. A chunk is additional meta-data appended to the image data when capturing such as a frame counter, time stamp, etc.
    /// </summary>
    public class ChunkDataControl
    {
        /// <summary>
        /// Binds the features of the setting named "Base"; use the two-argument constructor to bind
        /// the same features from another setting.
        /// </summary>
        public ChunkDataControl(Device device)
            : this(device, "Base")
        {
        }
        /// <summary>
        /// <p>Description: Activates the inclusion of chunk data in the payload of the image.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyIBoolean chunkModeActive = new PropertyIBoolean();
        /// <summary>
        /// <p>Description: Controls if the chunk can contain an XML description of itself.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyIBoolean chunkXMLEnable = new PropertyIBoolean();
        /// <summary>
        /// <p>Description: Selects which chunk to enable or control.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Enables the inclusion of the selected chunk data in the payload of the image.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyIBoolean chunkEnable = new PropertyIBoolean();
        /// <summary>
        /// <p>Description: Selects the region for which chunkRegion data must be available in the buffer.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkRegionSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Unique chunk ID which identifies the region for which the chunk data corresponds.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkRegionID = new PropertyI64();
        /// <summary>
        /// <p>Description: Value of the chunkRegion.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkRegionIDValue = new PropertyI64();
        /// <summary>
        /// <p>Description: Selects the type of region component for which chunkComponent data must be available in the region.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkComponentSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Unique chunk ID which identifies the component for which the chunk data corresponds.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkComponentID = new PropertyI64();
        /// <summary>
        /// <p>Description: Value of the chunkComponent.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkComponentIDValue = new PropertyI64();
        /// <summary>
        /// <p>Description: Selects the type of chunkGroup to enable.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkGroupSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Unique chunk ID which identifies the group of chunks for which the chunk data corresponds.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkGroupID = new PropertyI64();
        /// <summary>
        /// <p>Description: Indicates the chunkComponentMask for the chunkComponentID as explicitly listed in the Chunk Mode section.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkImageComponent = new PropertyI64();
        /// <summary>
        /// <p>Description: Value of the chunkGroup.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkGroupIDValue = new PropertyI64();
        /// <summary>
        /// <p>Description: Selects the part to assign a group of chunks.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyI64 chunkPartSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: This represents Image chunk data.<br/>Visibility: Beginner</p>
        /// </summary>
        public readonly PropertyS chunkImage = new PropertyS();
        /// <summary>
        /// <p>Description: Returns the X offset of the image within the final image data stream. It could be different from the sensor AOI offset.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkOffsetX = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the Y offset of the image within the final image data stream. It could be different from the sensor AOI offset.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkOffsetY = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the width of the image data in the final image data stream.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkWidth = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the height of the image data in the final image data stream.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkHeight = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the pixel format of the image data in the final image data stream.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkPixelFormat = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the dynamic range Y minimum value or the black reference value of the image data.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkPixelDynamicRangeMin = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the dynamic range Y maximum value or the white reference value of the image data.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkPixelDynamicRangeMax = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the horizontal binning factor of the image data in the final image data stream.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkBinningHorizontal = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the vertical binning factor of the image data in the final image data stream.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkBinningVertical = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the horizontal decimation factor of the image data in the final image data stream.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkDecimationHorizontal = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the vertical decimation factor of the image data in the final image data stream.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkDecimationVertical = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns whether the image data in the final image data stream is horizontally flipped.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyIBoolean chunkReverseX = new PropertyIBoolean();
        /// <summary>
        /// <p>Description: Returns whether the image data in the final image data stream is vertically flipped.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyIBoolean chunkReverseY = new PropertyIBoolean();
        /// <summary>
        /// <p>Description: Returns the latched value of the timestamp of the image data.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkTimestamp = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the frozen value of the timestamp counter.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkTimestampLatchValue = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns all line states at the moment of trigger. Each line state is a single bit is this 64 bit value.  If a line state is true the its corresponding bit is 1, 0 otherwise. This information is equivalent to t…<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkLineStatusAll = new PropertyI64();
        /// <summary>
        /// <p>Description: Selects the counter to read.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkCounterSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the counter value of the selected counter.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkCounterValue = new PropertyI64();
        /// <summary>
        /// <p>Description: Selects the timer to read.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkTimerSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the timer value of the selected timer.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyF chunkTimerValue = new PropertyF();
        /// <summary>
        /// <p>Description: Selects the line to read.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkScanLineSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Describes the encoder to read.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkEncoderSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Value of the selected encoder.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkEncoderValue = new PropertyI64();
        /// <summary>
        /// <p>Description: Describes the encoder status when read.<br/>Visibility: Expert</p>
        /// </summary>
        public readonly PropertyI64 chunkEncoderStatus = new PropertyI64();
        /// <summary>
        /// <p>Description: Selects the exposure time to read.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkExposureTimeSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the exposure time value used to acquire the image.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkExposureTime = new PropertyF();
        /// <summary>
        /// <p>Description: Selects the gain value to read.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkGainSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the gain value used to acquire the image.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkGain = new PropertyF();
        /// <summary>
        /// <p>Description: Selects the black level value to read.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkBlackLevelSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the black level value used to acquire the image.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkBlackLevel = new PropertyF();
        /// <summary>
        /// <p>Description: Returns the line pitch of the image data in the final image data stream.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkLinePitch = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the frame ID.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkFrameID = new PropertyI64();
        /// <summary>
        /// <p>Description: Selects the source stream to read.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkSourceSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Indicates the source stream of the data.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkSourceID = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the identification value for the stream of data.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkSourceIDValue = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the block ID.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkTransferBlockID = new PropertyI64();
        /// <summary>
        /// <p>Description: This Field is reserved for future use, for transferStreamID.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkTransferStreamID = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the current count of queued blocks available on the host.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkTransferQueueCurrentBlockCount = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the streamChannelID of the buffer.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkStreamChannelID = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the frame sequence ID.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkSequencerSetActive = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the distance unit (m, mm, um, etc.).<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkScan3dDistanceUnit = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the 3D output mode (distance,  point, unprocessed, etc.)<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkScan3dOutputMode = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the type of 3D coordinate system (Cartesian, Spherical ...).<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkScan3dCoordinateSystem = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the type of 3D coordinate reference  (World, Camera).<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkScan3dCoordinateSystemReference = new PropertyI64();
        /// <summary>
        /// <p>Description: Selects the coordinate (component) to read.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkScan3dCoordinateSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the scale applied to the 3D Components.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dCoordinateScale = new PropertyF();
        /// <summary>
        /// <p>Description: Returns the offset applied to 3D Components.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dCoordinateOffset = new PropertyF();
        /// <summary>
        /// <p>Description: Returns if pixel has an invalid 3d data.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyIBoolean chunkScan3dInvalidDataFlag = new PropertyIBoolean();
        /// <summary>
        /// <p>Description: Returns the value definition of invalid pixel data.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dInvalidDataValue = new PropertyF();
        /// <summary>
        /// <p>Description: Returns the minimum possible value of axis of selected coordinate (different from the minimum value of the data given in the 3D image since there might be an offset).<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dAxisMin = new PropertyF();
        /// <summary>
        /// <p>Description: Returns the maximum possible value of axis of selected coordinate (different from the maximum value of the data given in the 3D image since there might be an offset).<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dAxisMax = new PropertyF();
        /// <summary>
        /// <p>Description: Selects the value of the coordinate to read.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkScan3dCoordinateTransformSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the value of the coordinate transform matrix of chunkScan3dCoordinateSelector.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dTransformValue = new PropertyF();
        /// <summary>
        /// <p>Description: Selects the value of the parameter to read.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkScan3dCoordinateReferenceSelector = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the value of the coordinate system reference parameter or chunkScan3dCoordinateReferenceSelector.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dCoordinateReferenceValue = new PropertyF();
        /// <summary>
        /// <p>Description: Returns the focal length value used to acquire the image. Focal length depends the lens type.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dFocalLength = new PropertyF();
        /// <summary>
        /// <p>Description: Returns the Aspect Ratio of the calibrated camera.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dAspectRatio = new PropertyF();
        /// <summary>
        /// <p>Description: Returns the baseline value between the Camera and the Projector of the calibrated camera.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dBaseline = new PropertyF();
        /// <summary>
        /// <p>Description: Returns the U Principal Point value of the calibrated camera.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dPrincipalPointU = new PropertyF();
        /// <summary>
        /// <p>Description: Returns the V Principal Point value of the calibrated camera.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkScan3dPrincipalPointV = new PropertyF();
        /// <summary>
        /// This field keeps the mv prefix, and its feature name is bound as "mvChunkJPEG" rather
        /// than a "Chunk..." name. Renaming the string to match the other fields would look up a
        /// different feature.
        /// </summary>
        public readonly PropertyS mvChunkJPEG = new PropertyS();
        /// <summary>
        /// <p>Description: welbeRo Acquire specific custom chunk. Only available welbeRo Acquire FullName's containing the mvPOFNC.xml are available in this list.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkmvCustomIdentifier = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the number of components written in the final image.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkComponents = new PropertyI64();
        /// <summary>
        /// <p>Description: Returns the part index.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyI64 chunkPartIndex = new PropertyI64();
        /// <summary>
        /// <p>Description: Raw noise level.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkRcNoise = new PropertyF();
        /// <summary>
        /// <p>Description: OUT1 reduction.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkRcOut1Reduction = new PropertyF();
        /// <summary>
        /// <p>Description: Test mode.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyIBoolean chunkRcTest = new PropertyIBoolean();
        /// <summary>
        /// <p>Description: mean over all image channels.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyF chunkRcBrightness = new PropertyF();
        /// <summary>
        /// <p>Description: Adapting flag for auto exposure.<br/>Visibility: Guru</p>
        /// </summary>
        public readonly PropertyIBoolean chunkRcAutoExposureAdapting = new PropertyIBoolean();

        /// <summary>
        /// Attaches every public field to its GenICam feature in the setting named settingName. The
        /// fields are readonly and created by their initialisers, and bindComponent receives the
        /// existing objects, so binding never replaces a field's object. A name the device does not
        /// offer leaves that property with isValid false, which the fallback checks below rely on.
        /// </summary>
        public ChunkDataControl(Device device, string settingName)
        {
            // Keep this check first: it runs before the locator is created, so every lookup below
            // happens only after the device layout has been checked against dilGenICam.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            // Features are looked up in the setting list (dltSetting), inside the setting named by
            // settingName.
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // The search base must be bound before the bindComponent calls because the names
            // passed to them are relative; for example, "ChunkWidth" is looked up under
            // "Camera/GenICam".
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam");

            // Every name is tried whether or not the device supports it. Because an unsupported
            // name leaves its property invalid, callers test isValid before reading or writing any
            // of these fields.
            locator.bindComponent(chunkModeActive, "ChunkModeActive");
            locator.bindComponent(chunkXMLEnable, "ChunkXMLEnable");
            // chunkEnable acts on whichever chunk chunkSelector currently names, so write
            // chunkSelector first and then read or write chunkEnable. The same selector-then-value
            // order holds for the region, component, group, counter, timer, encoder, exposure
            // time, gain, black level, source and Scan3d selector pairs bound below.
            locator.bindComponent(chunkSelector, "ChunkSelector");
            locator.bindComponent(chunkEnable, "ChunkEnable");
            locator.bindComponent(chunkRegionSelector, "ChunkRegionSelector");
            locator.bindComponent(chunkRegionID, "ChunkRegionID");
            locator.bindComponent(chunkRegionIDValue, "ChunkRegionIDValue");
            locator.bindComponent(chunkComponentSelector, "ChunkComponentSelector");
            locator.bindComponent(chunkComponentID, "ChunkComponentID");
            locator.bindComponent(chunkComponentIDValue, "ChunkComponentIDValue");
            locator.bindComponent(chunkGroupSelector, "ChunkGroupSelector");
            locator.bindComponent(chunkGroupID, "ChunkGroupID");
            locator.bindComponent(chunkImageComponent, "ChunkImageComponent");
            locator.bindComponent(chunkGroupIDValue, "ChunkGroupIDValue");
            locator.bindComponent(chunkPartSelector, "ChunkPartSelector");
            locator.bindComponent(chunkImage, "ChunkImage");
            locator.bindComponent(chunkOffsetX, "ChunkOffsetX");
            locator.bindComponent(chunkOffsetY, "ChunkOffsetY");
            locator.bindComponent(chunkWidth, "ChunkWidth");
            locator.bindComponent(chunkHeight, "ChunkHeight");
            locator.bindComponent(chunkPixelFormat, "ChunkPixelFormat");
            // Two-step lookup: the name "ChunkPixelDynamicRangeMin" is bound first, and
            // "ChunkDynamicRangeMin" is tried only if that left the property invalid. If a device
            // offers both, the Pixel-prefixed feature wins; if it offers neither, the property
            // stays invalid. Swapping the two calls would reverse which feature wins.
            locator.bindComponent(chunkPixelDynamicRangeMin, "ChunkPixelDynamicRangeMin");
            if (!chunkPixelDynamicRangeMin.isValid)
            {
                locator.bindComponent(chunkPixelDynamicRangeMin, "ChunkDynamicRangeMin");
            }
            // The same fallback is used for the maximum, but it runs independently of the minimum,
            // so min and max may end up bound under different naming styles.
            locator.bindComponent(chunkPixelDynamicRangeMax, "ChunkPixelDynamicRangeMax");
            if (!chunkPixelDynamicRangeMax.isValid)
            {
                locator.bindComponent(chunkPixelDynamicRangeMax, "ChunkDynamicRangeMax");
            }
            locator.bindComponent(chunkBinningHorizontal, "ChunkBinningHorizontal");
            locator.bindComponent(chunkBinningVertical, "ChunkBinningVertical");
            locator.bindComponent(chunkDecimationHorizontal, "ChunkDecimationHorizontal");
            locator.bindComponent(chunkDecimationVertical, "ChunkDecimationVertical");
            locator.bindComponent(chunkReverseX, "ChunkReverseX");
            locator.bindComponent(chunkReverseY, "ChunkReverseY");
            locator.bindComponent(chunkTimestamp, "ChunkTimestamp");
            locator.bindComponent(chunkTimestampLatchValue, "ChunkTimestampLatchValue");
            // The value holds one bit per line, set to 1 when that line was true at the trigger.
            // For example, if only the lines that map to bit 0 and bit 2 are true, the value is
            // 0b101 = 5. A single line is tested with (value >> bit) & 1.
            locator.bindComponent(chunkLineStatusAll, "ChunkLineStatusAll");
            locator.bindComponent(chunkCounterSelector, "ChunkCounterSelector");
            // This uses the same fallback as the dynamic range: "ChunkCounterValue" is tried
            // first, and "ChunkCounter" only if the first left chunkCounterValue invalid. The
            // selector bound just above has no alternative name.
            locator.bindComponent(chunkCounterValue, "ChunkCounterValue");
            if (!chunkCounterValue.isValid)
            {
                locator.bindComponent(chunkCounterValue, "ChunkCounter");
            }
            locator.bindComponent(chunkTimerSelector, "ChunkTimerSelector");
            // The timer uses the same fallback: "ChunkTimerValue" first, then "ChunkTimer" only if
            // that left the property invalid. Unlike the counter value, this is a PropertyF.
            locator.bindComponent(chunkTimerValue, "ChunkTimerValue");
            if (!chunkTimerValue.isValid)
            {
                locator.bindComponent(chunkTimerValue, "ChunkTimer");
            }
            locator.bindComponent(chunkScanLineSelector, "ChunkScanLineSelector");
            locator.bindComponent(chunkEncoderSelector, "ChunkEncoderSelector");
            locator.bindComponent(chunkEncoderValue, "ChunkEncoderValue");
            locator.bindComponent(chunkEncoderStatus, "ChunkEncoderStatus");
            locator.bindComponent(chunkExposureTimeSelector, "ChunkExposureTimeSelector");
            locator.bindComponent(chunkExposureTime, "ChunkExposureTime");
            locator.bindComponent(chunkGainSelector, "ChunkGainSelector");
            locator.bindComponent(chunkGain, "ChunkGain");
            locator.bindComponent(chunkBlackLevelSelector, "ChunkBlackLevelSelector");
            locator.bindComponent(chunkBlackLevel, "ChunkBlackLevel");
            locator.bindComponent(chunkLinePitch, "ChunkLinePitch");
            locator.bindComponent(chunkFrameID, "ChunkFrameID");
            locator.bindComponent(chunkSourceSelector, "ChunkSourceSelector");
            locator.bindComponent(chunkSourceID, "ChunkSourceID");
            locator.bindComponent(chunkSourceIDValue, "ChunkSourceIDValue");
            locator.bindComponent(chunkTransferBlockID, "ChunkTransferBlockID");
            locator.bindComponent(chunkTransferStreamID, "ChunkTransferStreamID");
            locator.bindComponent(chunkTransferQueueCurrentBlockCount, "ChunkTransferQueueCurrentBlockCount");
            locator.bindComponent(chunkStreamChannelID, "ChunkStreamChannelID");
            locator.bindComponent(chunkSequencerSetActive, "ChunkSequencerSetActive");
            locator.bindComponent(chunkScan3dDistanceUnit, "ChunkScan3dDistanceUnit");
            locator.bindComponent(chunkScan3dOutputMode, "ChunkScan3dOutputMode");
            locator.bindComponent(chunkScan3dCoordinateSystem, "ChunkScan3dCoordinateSystem");
            locator.bindComponent(chunkScan3dCoordinateSystemReference, "ChunkScan3dCoordinateSystemReference");
            locator.bindComponent(chunkScan3dCoordinateSelector, "ChunkScan3dCoordinateSelector");
            locator.bindComponent(chunkScan3dCoordinateScale, "ChunkScan3dCoordinateScale");
            locator.bindComponent(chunkScan3dCoordinateOffset, "ChunkScan3dCoordinateOffset");
            locator.bindComponent(chunkScan3dInvalidDataFlag, "ChunkScan3dInvalidDataFlag");
            locator.bindComponent(chunkScan3dInvalidDataValue, "ChunkScan3dInvalidDataValue");
            locator.bindComponent(chunkScan3dAxisMin, "ChunkScan3dAxisMin");
            locator.bindComponent(chunkScan3dAxisMax, "ChunkScan3dAxisMax");
            // chunkScan3dTransformValue is read for the entry chosen by this selector, so set the
            // selector before reading the value.
            locator.bindComponent(chunkScan3dCoordinateTransformSelector, "ChunkScan3dCoordinateTransformSelector");
            locator.bindComponent(chunkScan3dTransformValue, "ChunkScan3dTransformValue");
            locator.bindComponent(chunkScan3dCoordinateReferenceSelector, "ChunkScan3dCoordinateReferenceSelector");
            locator.bindComponent(chunkScan3dCoordinateReferenceValue, "ChunkScan3dCoordinateReferenceValue");
            locator.bindComponent(chunkScan3dFocalLength, "ChunkScan3dFocalLength");
            locator.bindComponent(chunkScan3dAspectRatio, "ChunkScan3dAspectRatio");
            locator.bindComponent(chunkScan3dBaseline, "ChunkScan3dBaseline");
            locator.bindComponent(chunkScan3dPrincipalPointU, "ChunkScan3dPrincipalPointU");
            locator.bindComponent(chunkScan3dPrincipalPointV, "ChunkScan3dPrincipalPointV");
            locator.bindComponent(mvChunkJPEG, "mvChunkJPEG");
            // The feature name contains a lowercase "mv" after "Chunk", and the lookup uses the
            // string exactly as written.
            locator.bindComponent(chunkmvCustomIdentifier, "ChunkmvCustomIdentifier");
            locator.bindComponent(chunkComponents, "ChunkComponents");
            locator.bindComponent(chunkPartIndex, "ChunkPartIndex");
            locator.bindComponent(chunkRcNoise, "ChunkRcNoise");
            locator.bindComponent(chunkRcOut1Reduction, "ChunkRcOut1Reduction");
            locator.bindComponent(chunkRcTest, "ChunkRcTest");
            locator.bindComponent(chunkRcBrightness, "ChunkRcBrightness");
            locator.bindComponent(chunkRcAutoExposureAdapting, "ChunkRcAutoExposureAdapting");
        }
    }
}
