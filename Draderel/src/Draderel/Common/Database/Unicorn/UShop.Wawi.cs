using System.Collections.Generic;
using Draderel.Interface;

namespace Draderel.Common.Database.Unicorn
{
    /// <summary>The Wawi side of a Unicorn shop: its name, language, images and modules.</summary>
    public partial class UShop
    {
        /// <summary>How long one statement of a batch may get (characters).</summary>
        public static int MaxStatementLength { get; set; } = 60000;

        public string Name { get; set; }
        public string PictureDirectory { get; set; }
        public ShopLanguage Language { get; set; } = new ShopLanguage();
        public bool DelGalerieErstesBild { get; set; }
        public List<ShopModule> module { get; set; } = new List<ShopModule>();
        public ShopImage[] bilder { get; set; } = new ShopImage[0];
        public string ImageUrl { get; set; }
        public string WebserverRootUrl { get; set; }

        public string getImageURL() => ImageUrl;

        public string getWebserverRootURL() => WebserverRootUrl;
    }

    public partial class ShopImage
    {
        public string url { get; set; }
    }

    /// <summary>A media file of a shop (an image taken from the Wawi).</summary>
    public partial class UMediaFile
    {
        public UMediaFile(UShop shop)
        {
            Shop = shop;
        }

        public UShop Shop { get; }
        public int MediaID_Creator { get; set; }
        public string Name { get; set; }
        public string MIMEType { get; set; }
        public string File { get; set; }
        public string Information { get; set; }
        public int SortOrder { get; set; }
    }
}
