/*
 * Orders an article's images against a shop's live images, pairs them, and loads image bytes.
 * SortImages first tries alt-tag matches reduced by RemoveDuplicates. Failing that, it moves each
 * image into the slot of the shop image with the same URL. It then pairs each image that has a
 * file name with an entry from a sorted pool through attribute mappings, alt tags, file sizes or
 * thumbnail names. Each pair is a new ArtikelBild carrying the entry's data and the source's
 * masterImage. LoadImageData fills masterImage.fileData and fileSize from a URL, a local path or
 * the shop image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Settings;
using Draderel.Interface;
using Draderel.Interface.Credentials;
using Draderel.Marketplace;
using Draderel.Tools.Database;
using Draderel.Tools.Images;
using Draderel.Tools.LanguageExtensions;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed partial class TArtikelBildContent : WawiTable
    {
        public override string TableName => "tArtikelBildContent";

        public int Bild
        {
            get => this[nameof(Bild)].NotNullCast<int>();
            set => this[nameof(Bild)] = value;
        }

        public int Artikel
        {
            get => this[nameof(Artikel)].NotNullCast<int>();
            set => this[nameof(Artikel)] = value;
        }

        public int Plattform
        {
            get => this[nameof(Plattform)].NotNullCast<int>();
            set => this[nameof(Plattform)] = value;
        }

        public int Shop
        {
            get => this[nameof(Shop)].NotNullCast<int>();
            set => this[nameof(Shop)] = value;
        }

        public int Nr
        {
            get => this[nameof(Nr)].NotNullCast<int>();
            set => this[nameof(Nr)] = value;
        }

        public byte Inet
        {
            get => this[nameof(Inet)].NotNullCast<byte>();
            set => this[nameof(Inet)] = value;
        }

        protected override void RegisterColumns()
        {
        }

        /// <summary>
        /// Returns either the duplicate-free alt-tag matches or the pairs built at the end. The
        /// caller's list is not reordered, because the working lists are built with FindAll or
        /// ToList, but the ArtikelBild objects are shared and can have their order changed.
        /// </summary>
        public static List<ArtikelBild> SortImages(DatabaseConnector wawi, UShop shop, ShopSettings shopSettings, List<ArtikelBild> bilderUnsorted, Artikel artikel)
        {
            const string additionalAttribut = "Extra";
            // Slot index configured under the attribute name "Extra", or -1 when there is none;
            // that slot is skipped when moving images into shop slots.
            var bildNrAdditional = shopSettings.customerSpecificAttributBilderZuordnung?.ContainsKey(additionalAttribut) == true ? shopSettings.customerSpecificAttributBilderZuordnung[additionalAttribut] : -1;

            var matchingImages = new List<ArtikelBild>();
            // Without a shop the slot-moving step is skipped, and bilder stays null unless the
            // matching filter below replaces it.
            var bilder = shop == null ? null : bilderUnsorted;
            if (shopSettings.onlyMatchingImages && bilderUnsorted != null)
            {
                // Keeps images whose alt tag ends with their file name, ignoring case: alt tag
                // "img/Shoe.JPG" with file name "shoe.jpg" matches.
                bilder = bilderUnsorted.FindAll(b => !String.IsNullOrEmpty(b.altTag) && !String.IsNullOrEmpty(b.masterImage.fileName)).FindAll(b => b.altTag.ToLower().EndsWith(b.masterImage.fileName.ToLower()));
                if (bilder.Count != 0)
                {
                    matchingImages.Clear();
                    // The method ends early only when RemoveDuplicates returns a non-empty list;
                    // otherwise processing continues with the filtered bilder.
                    matchingImages = RemoveDuplicates(wawi, shop, artikel, bilder);
                }
            }

            if (matchingImages.Count != 0)
                return matchingImages;

            // bilderSorted always comes from the full input, even when bilder was filtered; it is
            // the pool that pairs are taken from at the end.
            var bilderSorted = bilderUnsorted?.OrderBy(b => b.order).ToList();
            if (bilder != null)
                bilder = bilder.OrderBy(b => b.order).ToList();

            if (shop != null)
            {
                // When the flag is set, each sorted image with a URL is checked against the module
                // of its slot (identifier image1, image2, ...); when several modules share an
                // identifier, the last one is used.
                if (shop.DelGalerieErstesBild)
                {
                    for (var p = 0; p < (bilderSorted?.Count ?? 0); p++)
                    {
                        var pictureURL = bilderSorted?[p].getBild(shop);
                        if (pictureURL == null)
                            continue;

                        var fileName = Path.GetFileName(pictureURL);
                        ShopModule module = null;
                        foreach (var shopModule in shop.module)
                        {
                            if (shopModule.identifier == $"image{p + 1}")
                                module = shopModule;
                        }
                        var errors = new List<string>();
                        var acceptableFiles = new List<string>();
                        var acceptableUrls = new List<string>();
                        var acceptable = IsImageAcceptable(shop, fileName, errors, acceptableFiles, acceptableUrls, pictureURL, module);
                        // An unacceptable image flips both lists to descending masterImage.order
                        // for the rest of the loop.
                        if (!acceptable)
                        {
                            bilder?.Sort((b1, b2) => b2.masterImage.order.CompareTo(b1.masterImage.order));
                            bilderSorted?.Sort((b1, b2) => b2.masterImage.order.CompareTo(b1.masterImage.order));
                        }

                        var firstBild = bilder?.Find(b => !String.IsNullOrEmpty(b.masterImage.fileName));
                        // Stops once the first image with a file name is the one recorded in the
                        // global setting; the setting is read on every pass because the loop
                        // itself can update it.
                        if (firstBild == null || firstBild.masterImage.id.ToString() == TGlobaleEinstellung.Get(wawi, "LetzterUnicornABGleich_GalerieErstesBild_Archiv_ArtikelID", "1")?[0]?.Wert)
                            break;

                        if (!acceptable)
                            continue;

                        // An acceptable image that is live in the shop records the current first
                        // image's id in the setting, so the check above stops at that image in
                        // later passes.
                        foreach (var bildShop in shop.bilder)
                        {
                            if (bildShop.url == pictureURL)
                            {
                                TGlobaleEinstellung.Set(wawi, "LetzterUnicornABGleich_GalerieErstesBild_Archiv_ArtikelID", firstBild.masterImage.id.ToString());
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Without the flag, the descending sort is applied whenever the first image
                    // with a file name is not the recorded one.
                    var firstBild = bilder?.Find(b => !String.IsNullOrEmpty(b.masterImage.fileName));
                    if (firstBild != null && firstBild.masterImage.id.ToString() != TGlobaleEinstellung.Get(wawi, "LetzterUnicornABGleich_GalerieErstesBild_Archiv_ArtikelID", "1")?[0].Wert)
                    {
                        bilder?.Sort((b1, b2) => b2.masterImage.order.CompareTo(b1.masterImage.order));
                        bilderSorted?.Sort((b1, b2) => b2.masterImage.order.CompareTo(b1.masterImage.order));
                    }
                }

                // Sets the number of slots walked: the shop image count, minus one when no extra
                // slot is configured, never below zero and capped by the image count. Example: 5
                // shop images, no extra slot and 6 images give slots 0 to 3; with an extra slot
                // configured it is 0 to 4, skipping that slot.
                for (var match = 0; match < Math.Min(Math.Max(shop.bilder.Length - (bildNrAdditional == -1 ? 1 : 0), 0), bilder?.Count ?? 0); match++)
                {
                    if (bildNrAdditional == match)
                        continue;

                    // A non-variation image that already has its slot's shop URL needs no work.
                    // Otherwise a later image with that URL is swapped in before the search below.
                    if (bilder?[match].IsVariation == false)
                    {
                        if (bilder[match].getBild(shop) != shop.bilder[match].url)
                        {
                            for (var j = match + 1; j < bilder.Count; j++)
                            {
                                if (bilder[j].getBild(shop) == shop.bilder[match].url)
                                {
                                    var temp = bilder[match];
                                    // j is always greater than match here, so this holds; the
                                    // displaced image gets an order 10 below its new partner (at
                                    // least 0), so a later sort by order keeps the swap.
                                    if (j != 0)
                                        temp.order = (byte)Math.Max(bilder[j].order - 10, 0);
                                    bilder[match] = bilder[j];
                                    bilder[j] = temp;
                                    break;
                                }
                            }
                        }
                        else continue;
                    }

                    // Searches from the current slot for the image whose URL is the shop's URL for
                    // that slot; after a successful swap above, the search finds the image now in
                    // the current slot.
                    for (var i = match; i < bilder.Count; i++)
                    {
                        if (bilder[i].getBild(shop) == shop.bilder[match].url)
                        {
                            // A variation image is rotated into the slot and the images between
                            // move one place back: [A, B, V] with V matching slot 0 becomes [V, A,
                            // B].
                            if (bilder[i].IsVariation == true)
                            {
                                var temp = bilder[i];
                                for (var j = i; j > match; j--)
                                    bilder[j] = bilder[j - 1];
                                bilder[match] = temp;

                                // After the rotation, variation images with shippingClassId 0
                                // directly after the first are dropped, and the list is returned
                                // at once, ending the slot walk.
                                while (bilder.Count > 1 && bilder[1].IsVariation == true && bilder[1].masterImage.shippingClassId == 0)
                                    bilder.RemoveAt(1);
                                return bilder;
                            }
                            var temp2 = bilder[match];
                            // When i equals match, the image swaps with itself, and past slot 0
                            // its own order drops by 10, not below 0.
                            if (match != 0)
                                temp2.order = (byte)Math.Max(bilder[i].order - 10, 0);
                            bilder[match] = bilder[i];
                            bilder[i] = temp2;
                            break;
                        }
                    }
                }
            }

            // Source for pairing: the slot-ordered bilder when there is a shop, otherwise bilder
            // or the full input; only images with a file name take part, ordered by order.
            var bilderTemp = shop == null ? (bilder ?? bilderUnsorted) : bilder;
            var abgleich = bilderTemp?.FindAll(b => !String.IsNullOrEmpty(b.masterImage.fileName)).OrderBy(b => b.order).ToList() ?? new List<ArtikelBild>();

            foreach (var b in abgleich)
            {
                if (shopSettings.customerSpecificAttributBilderZuordnung != null)
                {
                    foreach (var pair in shopSettings.customerSpecificAttributBilderZuordnung)
                    {
                        // Each mapping names an attribute and a position in bilderSorted. When the
                        // article's attribute value equals the image's file name, ignoring case,
                        // the entry at that position is paired with the image and removed.
                        // Indexing throws when the position is past the end, and each removal
                        // shifts later positions.
                        var artikelAttribut = Attribut.GetAttribut(artikel.ArtikelAttribute, pair.Key);
                        if (artikelAttribut == null || artikelAttribut.ValueName.ToLower() != b.masterImage.fileName.ToLower())
                            continue;
                       
                        var shopBild = bilderSorted?[pair.Value];
                        var bild = new ArtikelBild();
                        shopBild?.CopyTo(bild);
                        bild.masterImage = b.masterImage;
                        bilderSorted?.Remove(shopBild);
                        matchingImages.Add(bild);
                    }
                }

                var hasAlt = !String.IsNullOrEmpty(b.altTag);
                if (hasAlt)
                {
                    if (!shopSettings.onlyMatchingImages)
                    {
                        var x = 0;
                        if (bilderSorted != null)
                        {
                            // First choice: an entry whose alt tag equals the file name exactly,
                            // case-sensitive; it is paired and removed from the pool.
                            while (x < bilderSorted.Count && !string.Equals(bilderSorted[x].altTag, b.masterImage.fileName))
                                x++;
                        }

                        if (bilderSorted != null)
                        {
                            if (x < bilderSorted.Count)
                            {
                                var bild = new ArtikelBild();
                                bilderSorted[x].CopyTo(bild);
                                bild.masterImage = b.masterImage;
                                matchingImages.Add(bild);
                                bilderSorted.RemoveAt(x);
                                continue;
                            }

                            x = 0;
                            var match = false;
                            while (x < bilderSorted.Count && !match)
                            {
                                // Second choice: an entry whose filesize equals the image's
                                // striped fileSize; this entry stays in the pool and can be paired
                                // again.
                                var wawiFilesize = bilderSorted[x].filesize;
                                if (wawiFilesize == striped(b.masterImage.fileSize))
                                {
                                    match = true;
                                }
                                else x++;
                            }

                            if (match)
                            {
                                var bild = new ArtikelBild();
                                bilderSorted[x].CopyTo(bild);
                                bild.masterImage = b.masterImage;
                                matchingImages.Add(bild);
                                x++;
                                continue;
                            }

                            x = 0;
                            match = false;
                            while (x < bilderSorted.Count && !match)
                            {
                                // Third choice: an entry whose md4sum equals the thumbnail name of
                                // any live shop image, built from the base URL, the file name
                                // without extension, "-100x100" and the extension. Base "B/" and
                                // live URL "x/shoe.jpg" give "B/shoe-100x100.jpg". This entry also
                                // stays in the pool.
                                if (shop != null && (from live in shop.bilder
                                     where !String.IsNullOrEmpty(live.url)
                                     let path = live.url
                                     let basePath = shop.getImageURL() ?? shop.getWebserverRootURL()
                                     let fileName = basePath + Path.GetFileNameWithoutExtension(path) + "-100x100" + Path.GetExtension(path)
                                     where fileName == bilderSorted[x].md4sum
                                     where bilderSorted[x] != null
                                     select b.masterImage).Any())
                                {
                                    var bild = new ArtikelBild();
                                    bilderSorted[x].CopyTo(bild);
                                    bild.masterImage = b.masterImage;
                                    matchingImages.Add(bild);
                                    x++;
                                    match = true;
                                }
                                else x++;
                            }

                            // An alt-tagged image that none of the three checks pairs gets no pair
                            // beyond the attribute mappings; the same holds for every alt-tagged
                            // image when onlyMatchingImages is set.
                            if (match) continue;
                        }
                    }
                }
                else if (shopSettings.onlyMatchingImages)
                {
                    // With onlyMatchingImages, images without an alt tag take pool entries in
                    // order: the first entry is copied and removed, and when the pool is empty the
                    // pair carries only the masterImage.
                    var bild = new ArtikelBild();
                    if (bilderSorted?.Count > 0)
                        bilderSorted[0].CopyTo(bild);
                    bild.masterImage = b.masterImage;
                    matchingImages.Add(bild);
                    if (bilderSorted?.Count > 0)
                        bilderSorted.RemoveAt(0);
                }
            }

            return matchingImages;
        }

        /// <summary>
        /// Drops main images whose URL (getBild) matches that of an earlier kept main image, and
        /// returns the same list, now shortened; non-main images are never removed. Example: for
        /// main images A, B and C, where A and C share a URL, C is removed and is then skipped as a
        /// candidate itself.
        /// </summary>
        public static List<ArtikelBild> RemoveDuplicates(DatabaseConnector wawi, UShop shop, Artikel artikel, List<ArtikelBild> bilder)
        {
            var imagesToRemove = new List<ArtikelBild>();
            foreach (var image1 in bilder)
            {
                if (!image1.isMainImage)
                    continue;

                var hasVariations = false;
                var fileName1 = image1.getBild(shop);
                ArtikelAttribut attribute1 = null;
                // A matching article attribute exists when the image's variation name and value
                // both equal those of one of the article's attributes; only then are variation
                // attributes added below.
                if (image1.variation != null && artikel.ArtikelAttribute != null)
                    attribute1 = artikel.ArtikelAttribute.Find(a => a.name == image1.variation.name && a.stringValue == image1.variation.value);
                if (attribute1 != null)
                    hasVariations = true;

                if (imagesToRemove.Contains(image1))
                    continue;

                foreach (var image2 in bilder)
                {
                    if (image2 == image1 || !image2.isMainImage || imagesToRemove.Contains(image2))
                        continue;

                    if (fileName1 != image2.getBild(shop))
                        continue;

                    // When no such attribute exists, a duplicate is removed straight away.
                    if (!hasVariations)
                    {
                        imagesToRemove.Add(image2);
                        continue;
                    }

                    if (attribute1 == null)
                        continue;

                    // When there is an attribute but no Variationen, the duplicate is kept.
                    if (artikel.Variationen == null)
                        continue;

                    // Before the duplicate is removed, every variation value under the same
                    // attribute name is added to artikel.ArtikelAttribute if missing, so this
                    // method also changes the article.
                    foreach (var a in artikel.Variationen.SelectMany(v => v.Attributes))
                    {
                        if (a.name != attribute1.name)
                            continue;

                        var artikelAttribut = artikel.ArtikelAttribute.Find(x => x.name == a.name && x.stringValue == a.value);
                        if (artikelAttribut == null)
                            artikel.ArtikelAttribute.Add(artikel.VariationenErstelleAttribut(a.name, a.value));
                    }

                    imagesToRemove.Add(image2);
                }
            }

            // Removal waits until the scan ends, so the list being enumerated is not modified
            // inside the foreach loops.
            foreach (var imageToRemove in imagesToRemove)
                bilder.Remove(imageToRemove);

            return bilder;
        }

        /// <summary>
        /// Sets masterImage.fileData and fileSize for one image, choosing the source by
        /// removeTransparency and by whether the file extension is in Available; failures inside
        /// the try blocks are swallowed and leave the fields as they were.
        /// </summary>
        public static void LoadImageData(DatabaseConnector wawi, UShop shop, ArtikelBild artikelBild, bool marketplaceUseImageUpload = false, bool removeTransparency = true)
        {
            string imgURL = null;
            // Paths starting with http or https are used as URLs, and anything else goes through
            // realPath; with no details, imgURL stays null.
            if (artikelBild.masterImage.details != null)
            {
                var path = artikelBild.masterImage.details.path;
                if (path.StartsWith("http://") || path.StartsWith("https://"))
                {
                    imgURL = path;
                }
                else
                {
                    imgURL = artikelBild.masterImage.details.realPath;
                }
            }

            if (removeTransparency || Available.IndexOf(Path.GetExtension(imgURL)) == -1)
            {
                // With a listed extension, the file is loaded here once without a margin; the
                // branches below can load it again.
                if (Available.IndexOf(Path.GetExtension(imgURL)) != -1)
                {
                    artikelBild.masterImage.fileData = loadFile(imgURL, new int[0]);
                    artikelBild.masterImage.fileSize = artikelBild.masterImage.fileData?.Length ?? 0;
                }

                // The name is the text after the last backslash, or the whole string when there is
                // none, since -1 + 1 is 0.
                var lastBackslash = imgURL?.LastIndexOf('\\') ?? -1;
                var pictureName = imgURL?.Substring(lastBackslash + 1) ?? "";
                var dotCount = 0;
                for (var i = 0; i < pictureName.Length; i++)
                {
                    if (pictureName[i] == '.')
                        dotCount++;
                }

                // A name with more than one dot gets "_torem" before its last dot, so "a.b.jpg"
                // becomes "a.b_torem.jpg"; Replace changes every occurrence of that name in the
                // path.
                if (dotCount > 1)
                {
                    var filename = pictureName.Substring(0, pictureName.LastIndexOf('.'));
                    var extension = pictureName.Substring(pictureName.LastIndexOf('.'));
                    var newName = filename + "_torem" + extension;
                    imgURL = imgURL.Replace(pictureName, newName);
                }

                var ext = Path.GetExtension(imgURL);
                var mime = GetMimeType(ext);
                if (!string.IsNullOrWhiteSpace(imgURL) && Available.IndexOf(ext) != -1)
                {
                    if (mime == ET_IMAGE_EASY_JPEG)
                    {
                        object[] cropParts;
                        // The crop format comes from the Export_ImageCropFormat setting as
                        // ';'-separated parts, with "75" when unset; only the first part is turned
                        // into the margin passed to loadFile.
                        var cropFormat = wawi.QueryDataRow<TGlobaleEinstellung>(new Condition {{nameof(TGlobaleEinstellung.cKey), "Export_ImageCropFormat"}}, number: 1)?.Result;
                        if (cropFormat == null)
                            cropParts = new object[] { "75" };
                        else cropParts = cropFormat.Split(';');
                        var margin = new int[0];
                        for (var k = 0; k < cropParts.Length; k++)
                        {
                            switch (k)
                            {
                                case 0:
                                    margin = GetArray(cropParts[k]);
                                    break;
                            }
                        }
                        var img = loadFile(imgURL, margin);
                        // A failed load sets fileSize to zero but keeps any fileData from the
                        // earlier load.
                        if (img == null)
                        {
                            artikelBild.masterImage.fileSize = 0;
                        }
                        else
                        {
                            artikelBild.masterImage.fileData = img;
                            artikelBild.masterImage.fileSize = img.Length;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Creating the FileInfo or reading Length throws for a missing file or
                            // a URL, and the catch swallows it; an existing empty file only logs a
                            // message. fileSize is then taken from data already loaded, not from
                            // the file.
                            var info = new FileInfo(imgURL);
                            var length = info.Length;
                            if (length == 0)
                                TMessage.SaveToWawi(wawi, "CustomerError Missing image\r\n" + imgURL + "\r\n" + artikelBild.md4sum);
                            artikelBild.masterImage.fileSize = artikelBild.masterImage.fileData?.Length ?? 0;

                        }
                        catch 
                        {
                            // ignored
                        }
                    }
                }
                else
                {
                    try
                    {
                        // Existing fileData is kept; ToArray reads the path only when no data was
                        // loaded.
                        artikelBild.masterImage.fileData ??= ToArray(imgURL);
                        artikelBild.masterImage.fileSize = artikelBild.masterImage.fileData?.Length ?? 0;
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            else
            {
                try
                {
                    // When transparency is kept and the extension is listed, data and size come
                    // from the shop's URL for this image; Filedata that is not a byte[] gives null
                    // data.
                    var imageInformations = new ImageInformations(artikelBild.getBild(shop));
                    artikelBild.masterImage.fileData = imageInformations.Filedata as byte[];
                    artikelBild.masterImage.fileSize = imageInformations.Filesize;
                }
                catch
                {
                    // ignored
                }
            }
        }
    }
}
