using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace OBMERA.Core.MVC.CMS.Models.GoogleJsonLD
{
    public class AB_JsonLDObject
    {
        [JsonProperty("@context")]
        public string Context { get; set; }

        [JsonProperty("@type")]
        public string Type { get; set; }

        public AB_JsonLDObject(string type, string context = "http://schema.org")
        {
            Context = context;
            Type = type;
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    public class AB_SiteName : AB_JsonLDObject
    {
        public AB_SiteName() : base("WebSite") { }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("alternateName", NullValueHandling = NullValueHandling.Ignore)]
        public string AlternateName { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }

    public class AB_SiteLogo : AB_JsonLDObject
    {
        public AB_SiteLogo() : base("Organization") { }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("logo")]
        public string Logo { get; set; }
    }

    public class AB_SocialProfileLinks : AB_JsonLDObject
    {
        public AB_SocialProfileLinks() : base("Organization") { }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("sameAs")]
        public List<string> SameAs { get; set; }
    }

    public class AB_CorporateContacts : AB_JsonLDObject
    {
        public AB_CorporateContacts() : base("Organization") { }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("logo", NullValueHandling = NullValueHandling.Ignore)]
        public string Logo { get; set; }

        [JsonProperty("contactPoint")]
        public List<AB_ContactPoint> Contacts { get; set; }
    }

    public class AB_ContactPoint
    {
        [JsonProperty("@type")]
        public string Type { get { return "ContactPoint"; } }

        [JsonProperty("telephone")]
        public string Telephone { get; set; }

        [JsonProperty("contactType")]
        public string ContactType { get; set; }

        [JsonProperty("areaServed", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> AreaServed { get; set; }

        [JsonProperty("contactOption", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> ContactPointOption { get; set; }

        [JsonProperty("availableLanguage", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> AvailableLanguage { get; set; }
    }

    public class AB_BreadcrumbList : AB_JsonLDObject
    {
        public AB_BreadcrumbList() : base("BreadcrumbList") { }

        [JsonProperty("itemListElement")]
        public List<AB_ItemListElement> ItemListElement { get; set; }
    }

    public class AB_ItemListElement
    {
        [JsonProperty("@type")]
        public string Type { get { return "ListItem"; } }

        [JsonProperty("position")]
        public int Position { get; set; }

        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }

        [JsonProperty("item", NullValueHandling = NullValueHandling.Ignore)]
        public AB_Item Item { get; set; }
    }

    public class AB_Item
    {
        [JsonProperty("@id")]
        public string ID { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("image")]
        public string Image { get; set; }
    }

    public class AB_ItemList : AB_JsonLDObject
    {
        public AB_ItemList() : base("ItemList") { }

        [JsonProperty("itemListElement")]
        public List<AB_ItemListElement> ItemListElement { get; set; }
    }
}
