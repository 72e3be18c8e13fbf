/*
 * Exposes the current image buffer layout of a device as property fields, linked by name to
 * entries in the device's info list. Each field starts as an unbound property object. The
 * constructor looks up the "CurrentImageLayout" component and binds the fields beneath it only
 * when that lookup succeeds.
 */
using ellevo.impact.acquire;

namespace ellevo.impact.acquire
{
    public class CurrentImageLayout : ComponentCollection
    {
        public readonly EnumPropertyI<TImageBufferPixelFormat> pixelFormat = new EnumPropertyI<TImageBufferPixelFormat>();
        public readonly PropertyI dataSize = new PropertyI();
        public readonly PropertyI footerSize = new PropertyI();
        public readonly PropertyI pixelPitch = new PropertyI();
        public readonly PropertyI linePitch = new PropertyI();
        public readonly PropertyI channelCount = new PropertyI();
        public readonly PropertyI channelOffset = new PropertyI();
        public readonly PropertyI channelBitDepth = new PropertyI();
        public readonly PropertyS channelDesc = new PropertyS();
        public readonly PropertyI bytesPerPixel = new PropertyI();
        public readonly PropertyI width = new PropertyI();
        public readonly PropertyI widthTotal = new PropertyI();
        public readonly PropertyI height = new PropertyI();
        public readonly PropertyI heightTotal = new PropertyI();
        public readonly EnumPropertyI<TBayerMosaicParity> bayerMosaicParity = new EnumPropertyI<TBayerMosaicParity>();

        public CurrentImageLayout( Device device ) : base( device )
        {
            // The locator searches the info list (dltInfo), not a settings list, so these
            // properties describe the device rather than configure it.
            DeviceComponentLocator locator = new DeviceComponentLocator( device, TDeviceListType.dltInfo );
            int searchBase = locator.findComponent( "CurrentImageLayout" );
            // A result of -1 means the component was not found; binding is then skipped, and every
            // field keeps its state from construction.
            if( searchBase != -1 )
            {
                // This must come before the bindComponent calls so each name resolves relative to
                // the found component.
                locator.bindSearchBase( searchBase );
                locator.bindComponent( pixelFormat, "PixelFormat" );
                // The field name and the device name differ here: dataSize binds to "Size".
                locator.bindComponent( dataSize, "Size" );
                locator.bindComponent( footerSize, "FooterSize" );
                locator.bindComponent( pixelPitch, "PixelPitch" );
                locator.bindComponent( linePitch, "LinePitch" );
                locator.bindComponent( channelCount, "ChannelCount" );
                locator.bindComponent( channelOffset, "ChannelOffset" );
                locator.bindComponent( channelBitDepth, "ChannelBitDepth" );
                locator.bindComponent( channelDesc, "ChannelDesc" );
                locator.bindComponent( bytesPerPixel, "BytesPerPixel" );
                locator.bindComponent( width, "Width" );
                locator.bindComponent( widthTotal, "WidthTotal" );
                locator.bindComponent( height, "Height" );
                locator.bindComponent( heightTotal, "HeightTotal" );
                locator.bindComponent( bayerMosaicParity, "BayerMosaicParity" );
            }
        }
    }
}
