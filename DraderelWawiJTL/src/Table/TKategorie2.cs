/*
 * Builds a shop's category trees and item lists by combining two connectors: wawi holds category
 * and item rows, and unicorn holds category, shop-category and article mappings. GetRootKategorien
 * and GetChildren choose category ids from unicorn and load each one through TKategorieGet.
 * GetChildrenTree and AddChildren recurse over those children, and item-category leaves get their
 * items from GetArtikel. The AddKategorien overloads map articles back to wawi rows to fill each
 * item's category nodes, while LoadSubcategories and the Count methods walk the wawi parent column
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Exchange;
using Draderel.Interface;
using Draderel.Utils;
using Draderel.Wawi.JTL.Connection;

namespace Draderel.Wawi.JTL.Table
{
    public sealed partial class TKategorie2 : WawiTable
    {
        public override string TableName => "tkategorie";

        public string Name { get; set; }
        public string Beschreibung { get; set; }
        /// <summary>
        /// Wawi id of the parent category; LoadOberkat resolves it, and LoadSubcategories and the
        /// Count methods find children by it.
        /// </summary>
        public long OberKategorie { get; set; }
        public string Inet { get; set; }
        public string Aktiv { get; set; }
        public string DelInet { get; set; }
        public int Sort { get; set; }
        public string Seo { get; set; }

        protected override void RegisterColumns()
        {
            Column("cName", val => Name = val);
            Column("cBeschreibung", val => Beschreibung = val);
            Column("kOberKategorie", val => OberKategorie = val);
            Column("cInet", val => Inet = val);
            Column("cAktiv", val => Aktiv = val);
            Column("cDelInet", val => DelInet = val);
            Column("nSort", val => Sort = val);
            Column("cSeo", val => Seo = val);
        }

        /// <summary>
        /// Builds a node for the category; the child nodes made here go into the category's Childs.
        /// </summary>
        public static Node<Kategorie> GetChildrenTree(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Kategorie kategorie)
        {
            Node<Kategorie> node = new Node<Kategorie>(kategorie);
            // For a category that is not a UKategorie, GetChildren returns an empty list, so the
            // node comes back with no children added.
            List<Kategorie> categories = GetChildren(wawi, unicorn, shop, kategorie);
            if (categories != null)
                categories.ForEach(c => kategorie.Childs.Add(AddChildren(wawi, unicorn, shop, new Node<Kategorie>(c))));
            return node;
        }

        /// <summary>
        /// Expands a node depth first. A category with children gets each child expanded and added
        /// to its Childs. A childless ArtikelKategorie instead receives its items and item count
        /// from GetArtikel. Recursion stops at categories that have no children for this shop in
        /// unicorn.
        /// </summary>
        public static Node<Kategorie> AddChildren(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Node<Kategorie> node)
        {
            List<Kategorie> categories = GetChildren(wawi, unicorn, shop, node.Value);
            if (categories.Count > 0)
            {
                categories.ForEach(c => node.Value.Childs.Add(AddChildren(wawi, unicorn, shop, new Node<Kategorie>(c))));
            }
            else
            {
                if (node.Value is ArtikelKategorie artikelKategorie)
                {
                    List<Artikel> artikel = GetArtikel(wawi, unicorn, shop, artikelKategorie);
                    artikelKategorie.Artikel = artikel;
                    artikelKategorie.ArtikelCount = artikel.Count;
                }
            }
            return node;
        }

        /// <summary>
        /// Returns categories whose unicorn ParentId is this category's Id and which are linked to
        /// the shop. Only a UKategorie carries that Id, so any other type gives an empty list.
        /// </summary>
        public static List<Kategorie> GetChildren(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Kategorie kategorie)
        {
            if (!(kategorie is UKategorie uKategorie))
                return new List<Kategorie>();
            List<Kategorie> kategories = new List<Kategorie>();
            // The join yields int ids; each is loaded through TKategorieGet, and ids whose Fetch
            // returns false are skipped.
            foreach (int kategorieId in unicorn.JoinQuery<UKategorie, UShopKategorie>((k, sh) => k.Id == sh.IdKategorie, (k, sh) => sh.IdShop == shop.Id && k.ParentId == uKategorie.Id))
            {
                TKategorieGet kategorieGet = TKategorieGet.GetForKatID(wawi, unicorn, kategorieId);
                if (kategorieGet.Fetch(wawi))
                    kategories.Add(kategorieGet.Kategorie);
            }
            return kategories;
        }

        /// <summary>
        /// Same as GetChildren but for top-level categories, which unicorn marks with ParentId -1.
        /// </summary>
        public static List<Kategorie> GetRootKategorien(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop)
        {
            List<Kategorie> kategories = new List<Kategorie>();
            foreach (int kategorieId in unicorn.JoinQuery<UKategorie, UShopKategorie>((k, sh) => k.Id == sh.IdKategorie, (k, sh) => k.ParentId == -1 && sh.IdShop == shop.Id))
            {
                TKategorieGet kategorieGet = TKategorieGet.GetForKatID(wawi, unicorn, kategorieId);
                if (kategorieGet.Fetch(wawi))
                    kategories.Add(kategorieGet.Kategorie);
            }
            return kategories;
        }

        /// <summary>
        /// Collects items for an item category from the wawi category-item rows. Each wawi item id
        /// is mapped to a unicorn article and then back to a wawi TArtikel through
        /// UArtikelWawiArticle before conversion.
        /// </summary>
        public static List<Artikel> GetArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Kategorie kategorie)
        {
            List<Artikel> artikels = new List<Artikel>();
            // The cast throws InvalidCastException for a plain Kategorie; AddChildren only calls
            // this with an ArtikelKategorie.
            ArtikelKategorie artikelKategorie = (ArtikelKategorie)kategorie;
            // nameof(Kategorie) gives the string "Kategorie", which matches the TKategorieartikel
            // property compared with the category Id.
            foreach (TKategorieartikel tkategorieartikel in wawi.Query<TKategorieartikel>(q => q[nameof(Kategorie)] == artikelKategorie.Id))
            {
                // First pass: a non-main unicorn article with this wawi id that sits in any
                // category linked to this shop.
                UArtikel uArtikel = (UArtikel)unicorn.JoinQuery<UArtikel, UKategorieArtikel, UShopKategorie>((a, ka, sh) => a.Id == ka.IdArtikel && ka.IdKategorie == sh.IdKategorie, (a, ka, sh) => a.WawiId == tkategorieartikel.Artikel && !a.IsMainArticle && sh.IdShop == shop.Id).FirstOrDefault();
                if (uArtikel != null)
                {
                    UArtikelWawiArticle artikelMapping = unicorn.Query<UArtikelWawiArticle>(q => q[nameof(UArtikelWawiArticle.IdArticle)] == uArtikel.Id).FirstOrDefault();
                    TArtikel tArtikel = artikelMapping == null ? null : wawi.Query<TArtikel>(nq => nq[nameof(Id)] == artikelMapping.WawiId).FirstOrDefault();
                    Artikel artikel = tArtikel?.Convert(unicorn, wawi, false);
                    // A failed mapping or conversion also skips the variant pass below for this
                    // category-item row, because continue jumps to the next row.
                    if (artikel == null)
                        continue;
                    AddKategorien(wawi, unicorn, artikel, shop);
                    artikels.Add(artikel);
                }
                // Second pass over the same Wawi id: the first matching unicorn article is treated
                // as a possible variant; a non-variant is added only if the first pass did not add it.
                List<UArtikel> uArtikelList = unicorn.Query<UArtikel>(q => q[nameof(UArtikel.WawiId)] == tkategorieartikel.Artikel);
                if (uArtikelList.Count > 0)
                {
                    // Only the first unicorn article with that wawi id is considered, and this
                    // query does not filter by shop.
                    UArtikel uVariante = uArtikelList[0];
                    UArtikelWawiArticle varianteMapping = unicorn.Query<UArtikelWawiArticle>(q => q[nameof(UArtikelWawiArticle.IdArticle)] == uVariante.Id).FirstOrDefault();
                    TArtikel tVariante = varianteMapping == null ? null : wawi.Query<TArtikel>(nq => nq[nameof(Id)] == varianteMapping.WawiId).FirstOrDefault();
                    Artikel variante = tVariante?.Convert(unicorn, wawi, false);
                    if (variante != null)
                    {
                        // A positive MasterArtikelId marks a variant. It is added only when its
                        // unicorn parent is a non-main article in the shop and that parent
                        // converts; its categories are then taken from the parent.
                        if (variante.MasterArtikelId > 0L)
                        {
                            UArtikel uMaster = (UArtikel)unicorn.JoinQuery<UArtikel, UKategorieArtikel, UShopKategorie>((a, ka, sh) => a.Id == ka.IdArtikel && ka.IdKategorie == sh.IdKategorie, (a, ka, sh) => a.Id == uVariante.ParentId && !a.IsMainArticle && sh.IdShop == shop.Id).FirstOrDefault();
                            if (uMaster != null)
                            {
                                UArtikelWawiArticle masterMapping = unicorn.Query<UArtikelWawiArticle>(q => q[nameof(UArtikelWawiArticle.IdArticle)] == uMaster.Id).FirstOrDefault();
                                TArtikel tMaster = masterMapping == null ? null : wawi.Query<TArtikel>(nq => nq[nameof(Id)] == masterMapping.WawiId).FirstOrDefault();
                                Artikel master = tMaster?.Convert(unicorn, wawi, false);
                                if (master != null)
                                {
                                    AddKategorien(wawi, unicorn, variante, shop, master);
                                    artikels.Add(variante);
                                }
                            }
                        }
                        else if (uArtikel == null)
                        {
                            AddKategorien(wawi, unicorn, variante, shop);
                            artikels.Add(variante);
                        }
                    }
                }
                else
                {
                    // Reached when no unicorn article at all has this wawi id.
                    LogHelper.Instance().Info("Artikeltable no artikels", "Get Artikels");
                }
            }
            return artikels;
        }

        /// <summary>
        /// Fills artikel.Categories from a parent article. The parent is looked up in unicorn by
        /// WawiId, then by Id. If parent is null or neither lookup matches, artikel.Categories is
        /// left unchanged.
        /// </summary>
        public static void AddKategorien(DatabaseConnector wawi, DatabaseConnector unicorn, Artikel artikel, UShop shop, Artikel parent)
        {
            UArtikel uParent = parent == null
                ? null
                : unicorn.Query<UArtikel>(q => q[nameof(UArtikel.WawiId)] == parent.WawiId).FirstOrDefault() ?? unicorn.Query<UArtikel>(q => q[nameof(UArtikel.Id)] == parent.Id).FirstOrDefault();
            if (uParent == null)
                return;
            List<UKategorieArtikel> uKategorieArtikelList = unicorn.Query<UKategorieArtikel>(q => q[nameof(UKategorieArtikel.IdArtikel)] == uParent.Id);
            List<Node<Kategorie>> nodeList = new List<Node<Kategorie>>();
            foreach (UKategorieArtikel unicornCA in uKategorieArtikelList)
            {
                Kategorie uKategorie = unicorn.Query<UKategorie>(q => q[nameof(UKategorie.Id)] == unicornCA.IdKategorie).FirstOrDefault();
                if (uKategorie != null)
                {
                    // The mapping depends only on uParent, so the first category with a loadable
                    // wawi row ends the loop. Its wawi category trees are added, and the break
                    // skips the special-root check and all later categories.
                    UArtikelWawiArticle mapping = unicorn.Query<UArtikelWawiArticle>(q => q[nameof(UArtikelWawiArticle.IdArticle)] == uParent.Id).FirstOrDefault();
                    if (mapping != null)
                    {
                        TArtikel tArtikel = wawi.Query<TArtikel>(nq => nq[nameof(Id)] == mapping.WawiId).FirstOrDefault();
                        if (tArtikel != null)
                        {
                            foreach (TKategorieArtikel katArt in tArtikel.GetCategories(wawi))
                                nodeList.Add(katArt.Kategorie.GetNodeTree(wawi, unicorn, null, null));
                            break;
                        }
                    }
                    // While no wawi row has been found, only categories equal to one of the shop's
                    // three special roots are added as single nodes.
                    if (unicornCA.IdKategorie == shop.SpecialOfferRootId || unicornCA.IdKategorie == shop.TopsellerRootId || unicornCA.IdKategorie == shop.NewProductRootId)
                        nodeList.Add(new Node<Kategorie>(uKategorie));
                }
            }
            // Replaces whatever categories artikel held before.
            artikel.Categories = nodeList;
        }

        /// <summary>
        /// Calls TKategorieArtikel.AddCategories first. When a unicorn article matches by WawiId or
        /// Id, artikel.Categories is then overwritten with the list built here.
        /// </summary>
        public static void AddKategorien(DatabaseConnector wawi, DatabaseConnector unicorn, Artikel artikel, UShop shop)
        {
            TKategorieArtikel.AddCategories(wawi, unicorn, artikel);
            UArtikel uArtikel = unicorn.Query<UArtikel>(q => q[nameof(UArtikel.WawiId)] == artikel.WawiId).FirstOrDefault() ?? unicorn.Query<UArtikel>(q => q[nameof(UArtikel.Id)] == artikel.Id).FirstOrDefault();
            if (uArtikel == null)
                return;
            List<UKategorieArtikel> unicornCAs = unicorn.Query<UKategorieArtikel>(q => q[nameof(UKategorieArtikel.IdArtikel)] == uArtikel.Id);
            List<UShopKategorie> uShopKategorien = unicorn.Query<UShopKategorie>(q => q[nameof(UShopKategorie.IdShop)] == shop.Id);
            List<Node<Kategorie>> nodeList = new List<Node<Kategorie>>();
            foreach (UKategorieArtikel unicornCA in unicornCAs)
            {
                // A category counts as in the shop if it is linked to the shop or is one of the
                // shop's special-offer, top-seller or new-product roots.
                bool inShop = uShopKategorien.Any(q => q.IdKategorie == unicornCA.IdKategorie);
                if (unicornCA.IdKategorie == shop.SpecialOfferRootId || unicornCA.IdKategorie == shop.TopsellerRootId || unicornCA.IdKategorie == shop.NewProductRootId)
                    inShop = true;
                if (inShop)
                {
                    // Takes the first shop link for this category from any shop, since the query
                    // does not filter by shop.Id.
                    UShopKategorie uShopKategorie = unicorn.Query<UShopKategorie>(q => q[nameof(UShopKategorie.IdKategorie)] == unicornCA.IdKategorie).FirstOrDefault();
                    if (uShopKategorie != null)
                    {
                        // As in the other overload, a loadable wawi row for the article adds its
                        // wawi category trees and ends the loop. The tKategorie node below is
                        // therefore only added for categories visited while no such row exists.
                        UArtikelWawiArticle mapping = unicorn.Query<UArtikelWawiArticle>(q => q[nameof(UArtikelWawiArticle.IdArticle)] == uArtikel.Id).FirstOrDefault();
                        if (mapping != null)
                        {
                            TArtikel tArtikel = wawi.Query<TArtikel>(nq => nq[nameof(Id)] == mapping.WawiId).FirstOrDefault();
                            if (tArtikel != null)
                            {
                                foreach (TKategorieArtikel katArt in tArtikel.GetCategories(wawi))
                                    nodeList.Add(katArt.Kategorie.GetNodeTree(wawi, unicorn, null, null));
                                break;
                            }
                        }
                        TKategorie tKategorie = wawi.Query<TKategorie>(q => q[nameof(Id)] == uShopKategorie.IdKategorie).FirstOrDefault();
                        if (tKategorie != null)
                        {
                            nodeList.Add(new Node<Kategorie>(tKategorie.ConvertUnicorn(unicorn)));
                        }
                    }
                }
            }
            artikel.Categories = nodeList;
        }

        /// <summary>
        /// Resolves a wawi category id to a Kategorie only if a unicorn category with that WawiId
        /// exists and is linked to the shop; otherwise returns null.
        /// </summary>
        public static Kategorie LoadOberkat(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, long wawiId)
        {
            UKategorie uKategorie = unicorn.Query<UKategorie>(q => q[nameof(UKategorie.WawiId)] == wawiId).FirstOrDefault();
            if (uKategorie == null)
                return null;
            List<UShopKategorie> uShopKategorien = unicorn.Query<UShopKategorie>(q => q[nameof(UShopKategorie.IdKategorie)] == uKategorie.Id);
            if (uShopKategorien.Any(q => q.IdShop == shop.Id && q.IdKategorie == uKategorie.Id))
            {
                TKategorie tKategorie = wawi.Query<TKategorie>(q => q[nameof(Id)] == wawiId).FirstOrDefault();
                if (tKategorie != null)
                    return tKategorie.ConvertUnicorn(unicorn);
            }
            return null;
        }

        private Kategorie LoadOberkat(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop)
        {
            return TKategorie2.LoadOberkat(wawi, unicorn, shop, OberKategorie);
        }

        /// <summary>
        /// If the parent is not visible in the shop, returns an empty Kategorie instead of
        /// converting this row.
        /// </summary>
        public Kategorie CreateKategorie(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop)
        {
            Kategorie parent = LoadOberkat(wawi, unicorn, shop);
            if (parent == null)
                return new Kategorie();
            return ConvertToKategorieWithoutImage(wawi, unicorn, parent);
        }

        /// <summary>
        /// Builds the subtree under kategorie from wawi parent links, depth first. An item category
        /// with more than 20 items is not expanded; it is only marked active at level 0 for this
        /// shop. Example: an ArtikelKategorie with 25 items stops here, while one with 20 goes on
        /// to load its children.
        /// </summary>
        public static void LoadSubcategories(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Kategorie kategorie)
        {
            if (kategorie is ArtikelKategorie && CountArtikelInKategorie(wawi, kategorie.WawiId) > 20L)
            {
                kategorie.Level = 0;
                kategorie.IsActive = true;
                kategorie.ShopIds = new List<int> {shop.Id};
            }
            else
            {
                foreach (var tKategorie2 in wawi.Query<TKategorie2>(q => q[nameof(OberKategorie)] == kategorie.WawiId))
                {
                    // Large item-category children are added active at level 0 without a shop-link
                    // lookup. Other children take their level from the shop link and are active
                    // only if that link exists.
                    if (tKategorie2 is ArtikelKategorie && CountArtikelInKategorie(wawi, tKategorie2.Id) > 20L)
                    {
                        Kategorie child = tKategorie2.ConvertToKategorieWithoutImage(wawi, unicorn, kategorie);
                        if (child != null)
                        {
                            child.Level = 0;
                            child.IsActive = true;
                            child.ShopIds = new List<int> { shop.Id };
                            kategorie.Childs.Add(new Node<Kategorie>(child));
                        }
                    }
                    else
                    {
                        Kategorie child = tKategorie2.ConvertToKategorieWithoutImage(wawi, unicorn, kategorie);
                        if (child != null)
                        {
                            UShopKategorie uShopKategorie = unicorn.Query<UShopKategorie>(q => q[nameof(UShopKategorie.IdKategorie)] == child.Id && q[nameof(UShopKategorie.IdShop)] == shop.Id).FirstOrDefault();
                            child.Level = uShopKategorie != null ? uShopKategorie.Level : 0;
                            child.IsActive = uShopKategorie != null;
                            child.ShopIds = new List<int> {shop.Id};
                            kategorie.Childs.Add(new Node<Kategorie>(child));
                        }
                    }
                }
                // Recurses into every node in Childs; each call checks the 20-item limit again for
                // its own category.
                kategorie.Childs.ForEach(node => LoadSubcategories(wawi, unicorn, shop, node.Value));
            }
        }

        /// <summary>
        /// Unlike CreateKategorie, a null parent is passed straight on to
        /// ConvertToKategorieWithoutImage.
        /// </summary>
        private Kategorie CreateKategorieFlat(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop)
        {
            Kategorie parent = LoadOberkat(wawi, unicorn, shop);
            return ConvertToKategorieWithoutImage(wawi, unicorn, parent);
        }

        /// <summary>
        /// Counts, for item categories, one plus their items; other children are counted
        /// recursively. Null gives 0.
        /// </summary>
        public static long CountSubcategories(DatabaseConnector wawi, Kategorie kategorie)
        {
            if (kategorie == null)
                return 0;
            long count = 0;
            foreach (TKategorie2 tKategorie2 in wawi.Query<TKategorie2>(q => q[nameof(OberKategorie)] == kategorie.WawiId))
            {
                // Example: child A is an item category with 5 items, and child B is a plain
                // category whose only child is an item category with 3 items. A adds 1+5 and B
                // adds 1+3, giving 10.
                if (tKategorie2 is ArtikelKategorie)
                {
                    long artikelInKategorie = TKategorie2.CountArtikelInKategorie(wawi, tKategorie2.Id);
                    ++count;
                    count += artikelInKategorie;
                }
                else
                    count += CountSubcategories(wawi, new Kategorie(tKategorie2.Id));
            }
            return count;
        }

        /// <summary>
        /// Counts non-item subcategories at every depth, skipping item categories and anything
        /// beneath them; null gives 0. Example: one plain child that has two plain children gives 1
        /// plus 2, so 3.
        /// </summary>
        public static long CountOnlySubcategories(DatabaseConnector wawi, Kategorie kategorie)
        {
            if (kategorie == null)
                return 0;
            long count = 0;
            foreach (TKategorie2 tKategorie2 in wawi.Query<TKategorie2>(q => q[nameof(OberKategorie)] == kategorie.WawiId))
            {
                if (tKategorie2 is ArtikelKategorie)
                    continue;
                ++count;
                count += TKategorie2.CountOnlySubcategories(wawi, new Kategorie(tKategorie2.Id));
            }
            return count;
        }
    }
}
