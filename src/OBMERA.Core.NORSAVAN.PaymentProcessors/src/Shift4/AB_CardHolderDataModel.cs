/*
 * View model for a card-entry form that uses DataAnnotations and MVC select lists. It carries the
 * access block and server returned by authorization, the dropdown lists for expiry month, expiry
 * year and card type, and the card fields the user submits, each with validation attributes. The
 * constructor fills the lists, and an optional card-type filter narrows the type list. ap_CardName
 * looks up the display text of the selected type in that possibly narrowed list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web.Mvc;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Shift4
{
    public class AB_CardHolderDataModel
    {
        public const string fuseaction = "account.jsonpPostCardEntry";
        public string i4Go_AccessBlock {get; private set;}
        public string i4Go_Server {get; private set;}

        /// <summary>
        /// Every argument is optional, and each instance builds its own lists.
        /// </summary>
        public AB_CardHolderDataModel(string accessBlock = null, string server = null, IEnumerable<string> cardTypes = null)
        {
            i4Go_AccessBlock = accessBlock;
            i4Go_Server = server;

            // The first entry has an empty value as a placeholder; Required with AllowEmptyStrings
            // false rejects an empty string, so leaving it selected fails validation.
            ap_Months = new List<SelectListItem> {
                new SelectListItem { Value = "" , Text = "---"   },
                new SelectListItem { Value = "01", Text = "Jan"  },
                new SelectListItem { Value = "02", Text = "Feb"  },
                new SelectListItem { Value = "03", Text = "Mar"  },
                new SelectListItem { Value = "04", Text = "Apr"  },
                new SelectListItem { Value = "05", Text = "May"  },
                new SelectListItem { Value = "06", Text = "Jun"  },
                new SelectListItem { Value = "07", Text = "Jul"  },
                new SelectListItem { Value = "08", Text = "Aug"  },
                new SelectListItem { Value = "09", Text = "Sep"  },
                new SelectListItem { Value = "10", Text = "Oct"  },
                new SelectListItem { Value = "11", Text = "Nov"  },
                new SelectListItem { Value = "12", Text = "Dec"  }
            };
            ap_Years = new List<SelectListItem> {
                new SelectListItem { Value = "" , Text = "----"   }
            };
            // Years run from the current local year through eleven years later, giving twelve
            // entries after the placeholder.
            var thisYear = DateTime.Now.Year;
            for (int i = 0; i < 12; i++)
            {
                var nextYear = (thisYear + i).ToString();
                ap_Years.Add(new SelectListItem { Value = nextYear, Text = nextYear });
            }
            ap_CardTypes = new List<SelectListItem> {
                new SelectListItem { Value = ""  ,  Text = "-"    },
                new SelectListItem { Value = "AX",  Text = "American Express"  },
                new SelectListItem { Value = "DC",  Text = "Diners Club / Carte Blanche" },
                new SelectListItem { Value = "JC",  Text = "Japanese Credit Bureau" },
                new SelectListItem { Value = "MC",  Text = "MasterCard" },
                new SelectListItem { Value = "NS",  Text = "Novus / Discover" },
                new SelectListItem { Value = "VS",  Text = "Visa" },
                new SelectListItem { Value = "YC",  Text = "IT'S YOUR CARD" },
                new SelectListItem { Value = "GC",  Text = "Gift Card" }
            };

            // Keeps only entries whose Value equals some string in cardTypes, with case-sensitive
            // matching. Order follows this master list, not cardTypes, and duplicates in cardTypes
            // add nothing. An empty cardTypes leaves an empty list, and the blank placeholder
            // survives only if cardTypes contains "".
            if (cardTypes != null)
            {
                ap_CardTypes = (from sli in ap_CardTypes
                                where (from ct in cardTypes where ct == sli.Value select ct).Contains(sli.Value)
                                select sli).ToList();
            }
        }

        public string ap_CardName
        {
            get
            {
                // Returns null when no type is selected or the selected code is not in the
                // current, possibly filtered, list.
                var cardType = ap_CardTypes.FirstOrDefault(sli => sli.Value == i4Go_CardType);
                return cardType != null ? cardType.Text : null;
            }
        }

        /// <summary>
        /// Digits, X and hyphens are allowed, so a masked value such as XXXX-1234 passes. The regex
        /// accepts an empty string, and AllowEmptyStrings true lets "" through Required, but null
        /// still fails.
        /// </summary>
        [Display(Name = "Card Number")]
        [Required(AllowEmptyStrings = true)]
        [RegularExpression(@"^[X\-\d]+$", ErrorMessage = "Please enter only the digits")]
        public string i4Go_CardNumber { get; set; }

        /// <summary>
        /// Like the card number but without hyphens: only digits and X.
        /// </summary>
        [Display(Name = "CVV2")]
        [Required(AllowEmptyStrings = true)]
        [RegularExpression(@"^[X\d]+$", ErrorMessage = "Digits only")]
        public string i4Go_CVV2Code { get; set; }
                
        [Display(Name = "Cardholder Name")]
        [Required(AllowEmptyStrings = false)]
        public string i4Go_CardholderName { get; set; }

        [Display(Name = "Billing Address Zip Code")]
        [Required(AllowEmptyStrings = false)]
        public string i4Go_PostalCode {get; set;}

        [Display(Name = "Street Address")]
        [Required(AllowEmptyStrings = true)]
        public string i4Go_StreetAddress {get; set;}
        
        /// <summary>
        /// Exactly two digits to match the list values 01 to 12; the pattern does not check range,
        /// so 13 also passes.
        /// </summary>
        [Display(Name = "Expiration Month")]
        [RegularExpression(@"^\d\d$")]
        [Required(AllowEmptyStrings = false)]
        public string i4Go_ExpirationMonth {get; set;}
        public List<SelectListItem> ap_Months { get; private set; }

        /// <summary>
        /// Four digits, not checked against the entries in ap_Years.
        /// </summary>
        [Display(Name = "Expiration Year")]
        [RegularExpression(@"^\d\d\d\d$")]
        [Required(AllowEmptyStrings = false)]
        public string i4Go_ExpirationYear {get; set;}
        public List<SelectListItem> ap_Years { get; private set; }

        /// <summary>
        /// Any two uppercase letters pass, including a code removed from ap_CardTypes by the
        /// constructor filter.
        /// </summary>
        [Display(Name = "Card Type")]
        [Required(AllowEmptyStrings = false)]
        [RegularExpression(@"^[A-Z]{2}$")]
        public string i4Go_CardType { get; set; }
        public List<SelectListItem> ap_CardTypes { get; private set; }

        /// <summary>
        /// Has no validation attributes.
        /// </summary>
        public string i4Go_UniqueID { get; set; }
    }
}
