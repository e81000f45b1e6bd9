/*
 * Stores four page margins as MigraDoc Unit values built from inch numbers. Each side is exposed
 * as a plain double through an ap_ property whose getter returns the Unit's numeric value and
 * whose setter rebuilds the Unit while keeping its current unit type.
 */
using MigraDocCore.DocumentObjectModel;
using System;

namespace OBMERA.Core.NORSAVAN.PDFGenerator
{
    public class AB_PDFMargin
    {
        /// <summary>
        /// Gives all four sides the same width, so new AB_PDFMargin(1) means one inch on each side.
        /// </summary>
        public AB_PDFMargin(double margin)
        {
            ap_LeftMargin = new Unit(margin, UnitType.Inch);
            ap_RightMargin = new Unit(margin, UnitType.Inch);
            ap_TopMargin = new Unit(margin, UnitType.Inch);
            ap_BottomMargin = new Unit(margin, UnitType.Inch);
        }

        /// <summary>
        /// Parameters come in left, top, right, bottom order, which differs from the order of the
        /// assignments below.
        /// </summary>
        public AB_PDFMargin(double leftMargin, double topMargin, double rightMargin, double bottomMargin)
        {
            ap_LeftMargin = new Unit(leftMargin, UnitType.Inch);
            ap_RightMargin = new Unit(rightMargin, UnitType.Inch);
            ap_TopMargin = new Unit(topMargin, UnitType.Inch);
            ap_BottomMargin = new Unit(bottomMargin, UnitType.Inch);
        }

        /// <summary>
        /// These hold the Unit objects that the public ap_ properties read and replace.
        /// </summary>
        internal Unit LeftMargin { get; set; }
        internal Unit RightMargin { get; set; }
        internal Unit TopMargin { get; set; }
        internal Unit BottomMargin { get; set; }

        public double ap_LeftMargin
        {
            get {
                // Returns the number in the Unit's own type with no conversion.
                return LeftMargin.Value;
            }
            set
            {
                // Keeps the existing unit type, so a set value is taken in the same unit as the
                // current one.
                LeftMargin = new Unit(value, LeftMargin.Type);
            }
        }
        public double ap_TopMargin
        {
            get
            {
                return TopMargin.Value;
            }
            set
            {
                TopMargin = new Unit(value, TopMargin.Type);
            }
        }
        public double ap_RightMargin
        {
            get
            {
                return RightMargin.Value;
            }
            set
            {
                RightMargin = new Unit(value, RightMargin.Type);
            }
        }
        public double ap_BottomMargin
        {
            get
            {
                return BottomMargin.Value;
            }
            set
            {
                BottomMargin = new Unit(value, BottomMargin.Type);
            }
        }
    }
}
