/*
 * Wraps one acquisition request, or the request layout when the number is negative, as properties
 * that the constructor binds by name through a DeviceComponentLocator: result and state fields, an
 * "Info" sublist, optional chunk data and image processing results, then the image buffer fields.
 * Buffer parts are mirrored in bufferParts_ and re-synchronised with the device list on each
 * access, while chunk counters, gains and timers are gathered once at construction. configure,
 * save and unlock call native functions keyed by the driver handle and request number, and
 * attachUserBuffer and detachUserBuffer write properties between a configure and an unlock.
 * bitmapData gives out RequestBitmapData handles that share one cached Bitmap under internalLock_;
 * unlock refuses while that bitmap exists, and disposing the last handle releases it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ellevo.impact.acquire.helper;

namespace ellevo.impact.acquire
{
    public class Request : ComponentCollection
    {
        /// <summary>
        /// Stays null when the request has no "BufferParts" component; updateBufferParts checks for
        /// that before walking it.
        /// </summary>
        private readonly ComponentList bufferPartIterator_;
        /// <summary>
        /// Built on the "Info" search base during construction; infoEnumerable and infoIterator
        /// read from it.
        /// </summary>
        private readonly ComponentList infoList_;
        /// <summary>
        /// Stays null when no "ImageProcessingResults" component is found; hasProcessingBeenSkipped
        /// treats null or invalid as "nothing skipped".
        /// </summary>
        private readonly ComponentList info_imageProcessingResultsIterator_;

        /// <summary>
        /// Maps a gain's parent name, minus a leading "Gain", to its index in chunkGains_. It is
        /// filled by collectSelectedChunkFeatures and read by getChunkGain(string).
        /// </summary>
        private readonly Dictionary<string, int> chunkGainString2IndexMap_ = new Dictionary<string, int>();

        /// <summary>
        /// "Entry n" for request number n &gt;= 0, otherwise "CurrentRequestLayout";
        /// getComponentLocator uses it to find the request's list.
        /// </summary>
        private readonly string requestName_;
        private readonly int requestNr_;

        /// <summary>
        /// Created on the first getComponentLocator call and reused afterwards; callers never
        /// receive this instance itself.
        /// </summary>
        private DeviceComponentLocator locator_;

        /// <summary>
        /// The three chunk collections stay null when the request has no "ChunkData" list; the
        /// count properties then return 0.
        /// </summary>
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<PropertyI64> chunkCounters_;
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<PropertyF> chunkTimers_;
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<PropertyF> chunkGains_;

        /// <summary>
        /// Holds the buffer attached through attachUserBuffer(IRequestBuffer) until
        /// detachUserBuffer clears it.
        /// </summary>
        private IRequestBuffer buf_;

        /// <summary>
        /// Supplies the driver handle for every native call and the device for the locator.
        /// </summary>
        protected readonly Device device_;

        /// <summary>
        /// Walks the list at hList depth first. Int64 properties named ChunkCounterValue or
        /// ChunkCounter become counters, float properties named ChunkTimerValue or ChunkTimer
        /// become timers, ChunkGain floats become gains, and nested lists are searched recursively;
        /// anything else is ignored. Indexes therefore follow traversal order.
        /// </summary>
        private static void collectSelectedChunkFeatures(int hList, List<PropertyI64> chunkCounters, List<PropertyF> chunkGains, Dictionary<string, int> chunkGainString2IndexMap, List<PropertyF> chunkTimers)
        {
            foreach (int id in new ComponentList(hList))
            {
                switch (ComponentTypeExtension.getType(id))
                {
                    case TComponentType.ctPropInt64:
                        {
                            string tmp = StringQueryExtension.getStr(TStringQuery.objName, id);
                            if (tmp == "ChunkCounterValue" || tmp == "ChunkCounter")
                            {
                                chunkCounters.Add(new PropertyI64(id));
                            }
                        }
                        break;
                    case TComponentType.ctPropFloat:
                        {
                            string tmp = StringQueryExtension.getStr(TStringQuery.objName, id);
                            if (tmp == "ChunkTimerValue" || tmp == "ChunkTimer")
                            {
                                chunkTimers.Add(new PropertyF(id));
                            }
                            else if (tmp == "ChunkGain")
                            {
                                chunkGains.Add(new PropertyF(id));
                                // Every gain property has the same name, so the parent component's
                                // name is what tells gains apart. For example, a parent "GainX"
                                // becomes key "X", and a parent without the prefix is kept
                                // unchanged.
                                string name = chunkGains[chunkGains.Count - 1].parent.name;
                                if (name.StartsWith("Gain"))
                                {
                                    name = name.Remove(0, 4);
                                }
                                // A repeated key makes Dictionary.Add throw ArgumentException,
                                // which aborts the Request constructor.
                                chunkGainString2IndexMap.Add(name, chunkGains.Count - 1);
                            }
                        }
                        break;
                    case TComponentType.ctList:
                        collectSelectedChunkFeatures(id, chunkCounters, chunkGains, chunkGainString2IndexMap, chunkTimers);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only the palette of this 2x2 image is used: bitmapData copies it into 8-bit indexed
        /// bitmaps. Entry i is set to (i,i,i), so a pixel value of 128 shows as mid grey.
        /// </summary>
        private static Bitmap createGreyScaleImage()
        {
            Bitmap tmp = new Bitmap(2, 2, PixelFormat.Format8bppIndexed);
            var cp = tmp.Palette;
            for (int i = 0; i < 256; i++)
            {
                cp.Entries[i] = Color.FromArgb(i, i, i);
            }
            // Bitmap.Palette returns a copy, so the edited palette has to be assigned back for the
            // entries to take effect.
            tmp.Palette = cp;
            return tmp;
        }

        /// <summary>
        /// Called from RequestBitmapData.Dispose. It removes the handle and, once no handles
        /// remain, disposes the shared bitmap_ and sets it to null, which lets unlock succeed and
        /// makes the next bitmapData call rebuild the bitmap.
        /// </summary>
        internal void unlockBitmap(RequestBitmapData data)
        {
            lock (internalLock_)
            {
                // A handle that is unknown, or has already been removed, is rejected rather than
                // silently ignored.
                if (!this.requestBitmapLocks_.Contains(data))
                {
                    throw new ArgumentException("The data object passed to the method currently does not hold a lock to this instance of the RequestReadyEventArgs class");
                }
                this.requestBitmapLocks_.Remove(data);
                if (this.requestBitmapLocks_.Count == 0 && DeviceManager.isDotNETBitmapSupportAvailable && this.bitmap_ != null)
                {
                    this.bitmap_.Dispose();
                    this.bitmap_ = null;
                }
            }
        }

        /// <summary>
        /// Brings bufferParts_ in line with the children of bufferPartIterator_, in order. It grows
        /// the list as needed, rebinds an entry whose handle differs from the child's or whose
        /// firstSibling no longer matches the child's firstChild, and trims the surplus. Example: 3
        /// cached parts and 2 children gives two loop passes and RemoveRange(2, 1). When there is
        /// no iterator, or it is invalid, the list is left as it is.
        /// </summary>
        private void updateBufferParts()
        {
            if (this.bufferPartIterator_ != null && this.bufferPartIterator_.isValid)
            {
                int newSize = 0;
                var curr = this.bufferPartIterator_.firstChild;
                while (curr.isValid)
                {
                    if (newSize >= this.bufferParts_.Count)
                    {
                        // A new entry is created only when the list is shorter than the current
                        // position, so an existing BufferPart is reused and rebound rather than
                        // replaced.
                        this.bufferParts_.Add(new BufferPart(curr.hObj));
                    }
                    var bp = this.bufferParts_[newSize];
                    if (this.bufferParts_[newSize].hObj != curr.hObj
                        || (this.bufferParts_[newSize].firstSibling.hObj != curr.firstChild.hObj || !this.bufferParts_[newSize].firstSibling.isValid))
                    {
                        bp.bindPublicProperties(curr.hObj);
                    }
                    ++newSize;
                    // Steps to the next child; the loop ends when curr is no longer valid.
                    ++curr;
                }
                int oldSize = this.bufferParts_.Count;
                if (newSize < oldSize)
                {
                    this.bufferParts_.RemoveRange(newSize, oldSize - newSize);
                    this.bufferParts_.TrimExcess();
                }
            }
        }

        #region DLL_IMPORT non public C-Functions
        [DllImport("mvDeviceManager")]
        private static extern unsafe TDMR_ERROR DMR_ImageRequestConfigure(int hDrv, int requestNr, int reserved, void* pReserved);
        [DllImport("mvDeviceManager")]
        private static extern TDMR_ERROR DMR_ImageRequestSave(int hDrv, int requestNr, string pFileName, TImageFileFormat format);
        [DllImport("mvDeviceManager")]
        private static extern TDMR_ERROR DMR_ImageRequestUnlock(int hDrv, int requestNr);
        /// <summary>
        /// The native call writes the image handle through pBuffer; the reserved argument is passed
        /// as 0.
        /// </summary>
        [DllImport("mvDeviceManager")]
        private static extern unsafe TDMR_ERROR DMR_GetImpactRequestBufferEx(int hDrv, int requestNr, int* pBuffer, TImpactBufferFlag flags, uint reserved);
        #endregion

        #region public properties
        /// <summary>
        /// Read on every access to isOK, which compares it with rrOK.
        /// </summary>
        public readonly EnumPropertyI<TRequestResult> requestResult = new EnumPropertyI<TRequestResult>();

        public readonly EnumPropertyI<TRequestState> requestState = new EnumPropertyI<TRequestState>();

        public readonly PropertyI64 bufferSizeFilled = new PropertyI64();

        public readonly EnumPropertyI<TPayloadType> payloadType = new EnumPropertyI<TPayloadType>();

        /// <summary>
        /// The info fields from here to infoIOStatesAtExposureEnd are bound while the locator's
        /// search base is the "Info" list.
        /// </summary>
        public readonly PropertyI64 infoFrameID = new PropertyI64();

        public readonly PropertyI64 infoFrameNr = new PropertyI64();

        public readonly PropertyI infoExposeStart_us = new PropertyI();

        public readonly PropertyI infoExposeTime_us = new PropertyI();

        public readonly PropertyI infoTransferDelay_us = new PropertyI();

        public readonly PropertyF infoGain_dB = new PropertyF();

        public readonly PropertyI64 infoTimeStamp_us = new PropertyI64();

        public readonly PropertyI infoSettingUsed = new PropertyI();

        public readonly PropertyF infoImageAverage = new PropertyF();

        public readonly PropertyI infoVideoChannel = new PropertyI();

        public readonly EnumPropertyI<TCameraOutput> infoCameraOutputUsed = new EnumPropertyI<TCameraOutput>();

        public readonly PropertyI infoLineCounter = new PropertyI();

        public readonly PropertyF infoMissingData_pc = new PropertyF();

        public readonly PropertyI infoIOStatesAtExposureStart = new PropertyI();

        public readonly PropertyI infoIOStatesAtExposureEnd = new PropertyI();

        /// <summary>
        /// The chunk fields are bound only when a "ChunkData" component exists; otherwise they stay
        /// as constructed here.
        /// </summary>
        public readonly PropertyI64 chunkOffsetX = new PropertyI64();

        public readonly PropertyI64 chunkOffsetY = new PropertyI64();

        public readonly PropertyI64 chunkWidth = new PropertyI64();

        public readonly PropertyI64 chunkHeight = new PropertyI64();

        public readonly PropertyI64 chunkPixelFormat = new PropertyI64();

        public readonly PropertyI64 chunkDynamicRangeMin = new PropertyI64();

        public readonly PropertyI64 chunkDynamicRangeMax = new PropertyI64();

        public readonly PropertyF chunkExposureTime = new PropertyF();

        public readonly PropertyI64 chunkTimestamp = new PropertyI64();

        public readonly PropertyI64 chunkLineStatusAll = new PropertyI64();

        public readonly PropertyI64 chunkSequencerSetActive = new PropertyI64();

        public readonly PropertyI64 chunkmvCustomIdentifier = new PropertyI64();

        /// <summary>
        /// The image fields are bound after the search base has been moved back to the request's
        /// own list.
        /// </summary>
        public readonly EnumPropertyI<TRequestImageMemoryMode> imageMemoryMode = new EnumPropertyI<TRequestImageMemoryMode>();

        public readonly EnumPropertyI<TImageBufferPixelFormat> imagePixelFormat = new EnumPropertyI<TImageBufferPixelFormat>();

        public readonly PropertyPtr imageData = new PropertyPtr();

        public readonly PropertyI imageSize = new PropertyI();

        public readonly PropertyPtr imageFooter = new PropertyPtr();

        public readonly PropertyI imageFooterSize = new PropertyI();

        public readonly PropertyI imagePixelPitch = new PropertyI();

        public readonly PropertyI imageChannelCount = new PropertyI();

        public readonly PropertyI imageChannelOffset = new PropertyI();

        public readonly PropertyI imageChannelBitDepth = new PropertyI();

        public readonly PropertyI imageLinePitch = new PropertyI();

        public readonly PropertyS imageChannelDesc = new PropertyS();

        public readonly PropertyI imageBytesPerPixel = new PropertyI();

        public readonly PropertyI imageOffsetX = new PropertyI();

        public readonly PropertyI imageOffsetY = new PropertyI();

        public readonly PropertyI imageWidth = new PropertyI();

        public readonly PropertyI imageWidthTotal = new PropertyI();

        public readonly PropertyI imageHeight = new PropertyI();

        public readonly PropertyI imageHeightTotal = new PropertyI();

        public readonly EnumPropertyI<TBayerMosaicParity> imageBayerMosaicParity = new EnumPropertyI<TBayerMosaicParity>();
        #endregion

        #region constructors
        /// <summary>
        /// The binding order matters: top-level fields first, then the switch to "Info" for the
        /// info fields and the ChunkData and ImageProcessingResults lookups, then a reset to the
        /// request list for the image fields.
        /// </summary>
        protected internal Request(Device device, int requestNr) : base(device)
        {
            this.device_ = device;
            this.requestNr_ = requestNr;
            // For example, requestNr 3 gives "Entry 3", and -1 gives "CurrentRequestLayout".
            this.requestName_ = requestNr >= 0 ? "Entry " + requestNr : "CurrentRequestLayout";
            // This call also sets locator_ for later use; the returned copy's search base can be
            // moved without affecting that cached locator.
            var locator = this.getComponentLocator();
            locator.bindComponent(this.requestResult, "Result");
            locator.bindComponent(this.requestState, "State");
            locator.bindComponent(this.bufferSizeFilled, "BufferSizeFilled");
            locator.bindComponent(this.payloadType, "PayloadType");
            // findComponent returns -1 when the name is absent, and the iterator field then stays
            // null.
            int tmp = locator.findComponent("BufferParts");
            if (tmp != -1)
            {
                this.bufferPartIterator_ = new ComponentList(tmp);
            }

            locator.bindSearchBase(locator.searchbase_id, "Info");
            this.infoList_ = new ComponentList(locator.searchbase_id);
            locator.bindComponent(this.infoFrameID, "FrameID");
            locator.bindComponent(this.infoFrameNr, "FrameNr");
            locator.bindComponent(this.infoExposeStart_us, "ExposeStart_us");
            locator.bindComponent(this.infoExposeTime_us, "ExposeTime_us");
            locator.bindComponent(this.infoTransferDelay_us, "TransferDelay_us");
            locator.bindComponent(this.infoGain_dB, "Gain_dB");
            locator.bindComponent(this.infoTimeStamp_us, "TimeStamp_us");
            locator.bindComponent(this.infoSettingUsed, "SettingUsed");
            locator.bindComponent(this.infoImageAverage, "ImageAverage");
            locator.bindComponent(this.infoVideoChannel, "VideoChannel");
            locator.bindComponent(this.infoCameraOutputUsed, "CameraOutputUsed");
            locator.bindComponent(this.infoLineCounter, "LineCounter");
            locator.bindComponent(this.infoMissingData_pc, "MissingData_pc");
            locator.bindComponent(this.infoIOStatesAtExposureStart, "IOStatesAtExposureStart");
            locator.bindComponent(this.infoIOStatesAtExposureEnd, "IOStatesAtExposureEnd");

            // This lookup and the ImageProcessingResults lookup run while the search base is still
            // the "Info" list.
            tmp = locator.findComponent("ChunkData");
            if (tmp != -1)
            {
                ComponentLocator chunkDataLocator = new ComponentLocator(tmp);
                chunkDataLocator.bindComponent(this.chunkOffsetX, "ChunkOffsetX");
                chunkDataLocator.bindComponent(this.chunkOffsetY, "ChunkOffsetY");
                chunkDataLocator.bindComponent(this.chunkWidth, "ChunkWidth");
                chunkDataLocator.bindComponent(this.chunkHeight, "ChunkHeight");
                chunkDataLocator.bindComponent(this.chunkPixelFormat, "ChunkPixelFormat");
                chunkDataLocator.bindComponent(this.chunkDynamicRangeMin, "ChunkDynamicRangeMin");
                chunkDataLocator.bindComponent(this.chunkDynamicRangeMax, "ChunkDynamicRangeMax");
                chunkDataLocator.bindComponent(this.chunkExposureTime, "ChunkExposureTime");
                chunkDataLocator.bindComponent(this.chunkTimestamp, "ChunkTimestamp");
                chunkDataLocator.bindComponent(this.chunkLineStatusAll, "ChunkLineStatusAll");
                chunkDataLocator.bindComponent(this.chunkSequencerSetActive, "ChunkSequencerSetActive");
                chunkDataLocator.bindComponent(this.chunkmvCustomIdentifier, "ChunkmvCustomIdentifier");
                var chunkCounters = new List<PropertyI64>();
                var chunkGains = new List<PropertyF>();
                var chunkTimers = new List<PropertyF>();
                // The name map is filled directly into the field; the lists are wrapped read-only
                // only after collection has finished.
                collectSelectedChunkFeatures(tmp, chunkCounters, chunkGains, this.chunkGainString2IndexMap_, chunkTimers);
                this.chunkCounters_ = new System.Collections.ObjectModel.ReadOnlyCollection<PropertyI64>(chunkCounters);
                this.chunkGains_ = new System.Collections.ObjectModel.ReadOnlyCollection<PropertyF>(chunkGains);
                this.chunkTimers_ = new System.Collections.ObjectModel.ReadOnlyCollection<PropertyF>(chunkTimers);
            }

            tmp = locator.findComponent("ImageProcessingResults");
            if (tmp != -1)
            {
                this.info_imageProcessingResultsIterator_ = new ComponentList(tmp);
            }

            // Moves the search base back to the request's own object so that the following names
            // are resolved at request level rather than inside "Info".
            locator.bindSearchBase(locator.hObj);
            locator.bindComponent(this.imageMemoryMode, "MemoryMode");
            locator.bindComponent(this.imagePixelFormat, "PixelFormat");
            locator.bindComponent(this.imageData, "Data");
            locator.bindComponent(this.imageSize, "Size");
            locator.bindComponent(this.imageFooter, "Footer");
            locator.bindComponent(this.imageFooterSize, "FooterSize");
            locator.bindComponent(this.imageChannelCount, "ChannelCount");
            locator.bindComponent(this.imageChannelDesc, "ChannelDesc");
            locator.bindComponent(this.imageChannelOffset, "ChannelOffset");
            locator.bindComponent(this.imageChannelBitDepth, "ChannelBitDepth");
            locator.bindComponent(this.imageLinePitch, "LinePitch");
            locator.bindComponent(this.imagePixelPitch, "PixelPitch");
            locator.bindComponent(this.imageBytesPerPixel, "BytesPerPixel");
            locator.bindComponent(this.imageOffsetX, "OffsetX");
            locator.bindComponent(this.imageOffsetY, "OffsetY");
            locator.bindComponent(this.imageWidth, "Width");
            locator.bindComponent(this.imageWidthTotal, "WidthTotal");
            locator.bindComponent(this.imageHeight, "Height");
            locator.bindComponent(this.imageHeightTotal, "HeightTotal");
            locator.bindComponent(this.imageBayerMosaicParity, "BayerMosaicParity");
        }
        #endregion

        #region methods
        /// <summary>
        /// Re-synchronises with the device list first, so the count reflects the current number of
        /// parts.
        /// </summary>
        public int bufferPartCount
        {
            get
            {
                this.updateBufferParts();
                return this.bufferParts_.Count;
            }
        }

        /// <summary>
        /// Re-synchronises before indexing; an index outside 0..bufferPartCount-1 raises
        /// ArgumentOutOfRangeException from List.
        /// </summary>
        public BufferPart getBufferPart(int index)
        {
            this.updateBufferParts();
            return this.bufferParts_[index];
        }

        /// <summary>
        /// Indexes follow the traversal order used by collectSelectedChunkFeatures;
        /// chunkCounterCount gives the upper bound.
        /// </summary>
        public PropertyI64 getChunkCounterValue(int index)
        {
            return this.chunkCounters_[index];
        }
        public PropertyF getChunkGain(int index)
        {
            return this.chunkGains_[index];
        }
        /// <summary>
        /// Expects a key with the "Gain" prefix already removed, as stored by
        /// collectSelectedChunkFeatures. An unknown name goes to ExceptionFactory with
        /// PROPHANDLING_INVALID_INPUT_PARAMETER, and null is returned only if that call returns.
        /// </summary>
        public PropertyF getChunkGain(string name)
        {
            if (!chunkGainString2IndexMap_.ContainsKey(name))
            {
                ExceptionFactory.raiseException(TPROPHANDLING_ERROR.PROPHANDLING_INVALID_INPUT_PARAMETER, -1);
                return null;
            }

            return chunkGains_[chunkGainString2IndexMap_[name]];
        }
        public PropertyF getChunkTimerValue(int index)
        {
            return this.chunkTimers_[index];
        }

        /// <summary>
        /// The cached locator uses dltRequest for non-negative numbers and dltRequestCtrl for the
        /// layout. Each call returns a new DeviceComponentLocator on the same hObj, so a caller's
        /// bindSearchBase, as in the constructor, works on its own instance.
        /// </summary>
        public DeviceComponentLocator getComponentLocator()
        {
            if (this.locator_ == null)
            {
                this.locator_ = new DeviceComponentLocator(this.device_, this.requestNr_ >= 0 ? TDeviceListType.dltRequest : TDeviceListType.dltRequestCtrl, this.requestName_);
            }
            return new DeviceComponentLocator(this.locator_.hObj);
        }

        /// <summary>
        /// Both reserved arguments are passed as 0 and null; the TDMR_ERROR result is returned as
        /// an int.
        /// </summary>
        public unsafe int configure()
        {
            return (int)DMR_ImageRequestConfigure(device_.hDrv, requestNr_, 0, null);
        }

        /// <summary>
        /// Uses iffAuto as the file format; the overload below takes an explicit format.
        /// </summary>
        public int save(string fileName)
        {
            return (int)DMR_ImageRequestSave(device_.hDrv, requestNr_, fileName, TImageFileFormat.iffAuto);
        }

        public int save(string fileName, TImageFileFormat format)
        {
            return (int)DMR_ImageRequestSave(device_.hDrv, requestNr_, fileName, format);
        }

        /// <summary>
        /// Holds internalLock_ so the check cannot interleave with bitmapData creating bitmap_. An
        /// existing bitmap may wrap the request's image memory directly, so unlocking is refused
        /// with InvalidOperationException until every RequestBitmapData has been disposed.
        /// </summary>
        public int unlock()
        {
            lock (this.internalLock_)
            {
                if (DeviceManager.isDotNETBitmapSupportAvailable && this.bitmap_ != null)
                {
                    throw new System.InvalidOperationException(string.Format("Processing request number {0}: For performance reasons all references to instances of the class 'RequestBitmapData' must be disposed BEFORE unlocking a request. Therefore 'Dispose' should be called by the application explicitly.", requestNr_));
                }
                return (int)DMR_ImageRequestUnlock(device_.hDrv, requestNr_);
            }
        }

        /// <summary>
        /// The property writes happen only after configure succeeds: memory mode rimmUser, the
        /// pointer, then the size, followed by unlock. If configure fails, nothing is written and
        /// its error code is returned.
        /// </summary>
        public int attachUserBuffer(IntPtr pBuf, int bufSize)
        {
            int result = configure();
            if (result == (int)TDMR_ERROR.DMR_NO_ERROR)
            {
                imageMemoryMode.write(TRequestImageMemoryMode.rimmUser);
                imageData.write(pBuf);
                imageSize.write(bufSize);
                result = unlock();
            }
            return result;
        }

        /// <summary>
        /// Does the same as the pointer overload, taking the pointer and size from buf, and also
        /// keeps buf in buf_.
        /// </summary>
        public int attachUserBuffer(IRequestBuffer buf)
        {
            int result = configure();
            if (result == (int)TDMR_ERROR.DMR_NO_ERROR)
            {
                imageMemoryMode.write(TRequestImageMemoryMode.rimmUser);
                imageData.write(buf.pointer);
                imageSize.write(buf.size);
                this.buf_ = buf;
                result = unlock();
            }
            return result;
        }

        /// <summary>
        /// Restores rimmAuto between configure and unlock. buf_ is cleared even when configure
        /// fails.
        /// </summary>
        public int detachUserBuffer()
        {
            int result = configure();
            if (result == (int)TDMR_ERROR.DMR_NO_ERROR)
            {
                imageMemoryMode.write(TRequestImageMemoryMode.rimmAuto);
                result = unlock();
            }
            if (this.buf_ != null)
            {
                this.buf_ = null;
            }

            return result;
        }

        /// <summary>
        /// hImage starts at -1 and is filled in by the native call. Any result other than
        /// DMR_NO_ERROR is passed to ExceptionFactory before the handle is returned.
        /// </summary>
        public unsafe int getIMPACTImage(TImpactBufferFlag flags)
        {
            int hImage = -1;
            var res = TDMR_ERROR.DMR_NO_ERROR;
            if ((res = DMR_GetImpactRequestBufferEx(device_.hDrv, requestNr_, &hImage, flags, 0)) != TDMR_ERROR.DMR_NO_ERROR)
            {
                ExceptionFactory.raiseException(res);
            }
            return hImage;
        }

        #endregion

        #region properties
        /// <summary>
        /// Throws ArgumentException when bitmap support is unavailable. Otherwise, under
        /// internalLock_, it builds bitmap_ on the first call and shares it afterwards; each call
        /// returns a new RequestBitmapData registered in requestBitmapLocks_, which must be
        /// disposed before unlock.
        /// </summary>
        public RequestBitmapData bitmapData
        {
            get
            {
                if (DeviceManager.isDotNETBitmapSupportAvailable)
                {
                    lock (this.internalLock_)
                    {
                        if (this.bitmap_ == null)
                        {
                            int pitch = this.imageLinePitch.read();
                            var format = imagePixelFormat.read().asSystemDrawingImagingPixelFormat();
                            // A Bitmap that wraps existing memory needs a stride that is a
                            // multiple of 4, so other pitches, and 24-bit RGB on Unix, take the
                            // copy path. Example: 3-byte rows give 3 % 4 = 3, so rows are copied
                            // into the bitmap's own 4-aligned stride.
                            if ((pitch % 4 != 0) || (format == PixelFormat.Format24bppRgb && System.Environment.OSVersion.Platform == PlatformID.Unix))
                            {
                                this.bitmap_ = new Bitmap(imageWidth.read(), imageHeight.read(), format);
                                int size = this.imageSize.read();
                                byte[] bytes = new byte[size];
                                // The whole image is first copied, imageSize bytes, into a managed
                                // array.
                                System.Runtime.InteropServices.Marshal.Copy(imageData.read(), bytes, 0, size);
                                var rect = new Rectangle(0, 0, this.bitmap_.Width, this.bitmap_.Height);
                                var data = this.bitmap_.LockBits(rect, ImageLockMode.ReadWrite, this.bitmap_.PixelFormat);
                                for (int i = 0; i < this.bitmap_.Height; ++i)
                                {
                                    // Row i is read from offset i * pitch and written at Scan0 + i
                                    // * Stride; only pitch bytes are copied, so any padding up to
                                    // Stride is left untouched.
                                    System.Runtime.InteropServices.Marshal.Copy(bytes, i * pitch, data.Scan0.add(i * data.Stride), pitch);
                                }
                                this.bitmap_.UnlockBits(data);
                            }
                            else
                            {
                                // Here the bitmap wraps imageData directly with pitch as its
                                // stride, which is why unlock refuses while bitmap_ exists.
                                this.bitmap_ = new Bitmap(imageWidth.read(), imageHeight.read(), pitch, format, imageData.read());
                            }

                            // Indexed 8-bit images get the shared grey palette, so a pixel value v
                            // displays as (v,v,v).
                            if (this.bitmap_.PixelFormat == PixelFormat.Format8bppIndexed)
                            {
                                this.bitmap_.Palette = greyScaleImage_.Palette;
                            }
                        }
                        var result = new RequestBitmapData(this.bitmap_, this);
                        this.requestBitmapLocks_.Add(result);
                        return result;
                    }
                }
                else
                {
                    throw new ArgumentException("System.Drawing.Bitmap instances are not supported on this platform.");
                }
            }
        }

        [Obsolete("Better use infoEnumerable", false)]
        public Component infoIterator
        {
            get
            {
                // Returns the first child of the info list; iteration goes from there by
                // component.
                return Component.factory(this.infoList_.hObj).firstChild;
            }
        }

        public System.Collections.Generic.IEnumerable<Component> infoEnumerable
        {
            get
            {
                return this.infoList_.componentEnumerable;
            }
        }

        public System.Collections.Generic.IEnumerable<Component> imageProcessingResultsIterator
        {
            get
            {
                // Uses info_imageProcessingResultsIterator_ without the null check that
                // hasProcessingBeenSkipped makes.
                return this.info_imageProcessingResultsIterator_.componentEnumerable;
            }
        }

        /// <summary>
        /// Each results entry is read as a TImageProcessingResult through its handle. It returns
        /// true at the first iprSkipped, and false when none is found or the list is absent or
        /// invalid.
        /// </summary>
        public bool hasProcessingBeenSkipped
        {
            get
            {
                if (this.info_imageProcessingResultsIterator_ == null || !this.info_imageProcessingResultsIterator_.isValid)
                {
                    return false;
                }
                foreach (var curr in imageProcessingResultsIterator)
                {
                    var resultProperty = new EnumPropertyI<TImageProcessingResult>(curr.hObj);
                    if (resultProperty.read() == TImageProcessingResult.iprSkipped)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// These counts give the valid index ranges for the chunk getters; they are 0 when the
        /// request has no ChunkData.
        /// </summary>
        public int chunkCounterCount
        {
            get
            {
                if (this.chunkCounters_ == null)
                {
                    return 0;
                }
                return this.chunkCounters_.Count;
            }
        }

        public int chunkGainCount
        {
            get
            {
                if (this.chunkGains_ == null)
                {
                    return 0;
                }
                return this.chunkGains_.Count;
            }
        }

        public int chunkTimerCount
        {
            get
            {
                if (this.chunkTimers_ == null)
                {
                    return 0;
                }
                return this.chunkTimers_.Count;
            }
        }

        /// <summary>
        /// Reads the result property on every access, so the value follows the current request
        /// state.
        /// </summary>
        public bool isOK
        {
            get
            {
                return this.requestResult.read() == TRequestResult.rrOK;
            }
        }

        public string name
        {
            get
            {
                return this.requestName_;
            }
        }

        public int number
        {
            get
            {
                return this.requestNr_;
            }
        }
        #endregion

        #region attributes
        /// <summary>
        /// Guards bitmap_ and requestBitmapLocks_ across bitmapData, unlockBitmap and unlock.
        /// </summary>
        private object internalLock_ = new object();
        /// <summary>
        /// Resized and rebound by updateBufferParts; entries are reused across calls rather than
        /// recreated.
        /// </summary>
        private readonly List<BufferPart> bufferParts_ = new List<BufferPart>();
        /// <summary>
        /// While bitmap support is available, bitmap_ is created before the first handle is added
        /// here and disposed when this set becomes empty.
        /// </summary>
        private HashSet<RequestBitmapData> requestBitmapLocks_ = new HashSet<RequestBitmapData>();
        private const int IPL_DONT_CARE = -1;
        private Bitmap bitmap_ = null;
        /// <summary>
        /// Built once when the class is initialised and serves only as the source of the grey
        /// palette.
        /// </summary>
        private static readonly Bitmap greyScaleImage_ = createGreyScaleImage();
        #endregion
    }
}
