/*
 * Holds one soil horizon's parameters: identifiers, layer count, texture and chemistry, van
 * Genuchten water-retention values, bulk density, dispersion length and depth factors. The only
 * constructor fills every public property from a DataRow whose column names match the property
 * names. It does this through TypeDescriptor reflection, so adding a property here means the
 * source table must gain a column of the same name. The Category and Description attributes label
 * and group the properties for component-model tools such as a property grid.
 */
namespace FGWS
{
    using System.ComponentModel;
    using System.Data;

    public class Horizon
    {
        /// <summary>
        /// Plain backing fields with no logic in between. A value read from the DataRow is stored
        /// exactly as given, and no setter checks ranges or converts units.
        /// </summary>
        private int _SID;
        private int _HID;
        private float _ThiHor;
        private int _NumLay;
        private float _FraSand;
        private float _FraSilt;
        private float _FraClay;
        private float _CntOm;
        private float _pH;
        private float _ThetaSat;
        private float _ThetaRes;
        private float _AlphaDry;
        private float _AlphaWet;
        private float _n;
        private float _KSat;
        private float _L;
        private float _Rho;
        private float _LenDisLiq;
        private float _FacZTra;
        private float _FacZSor;

        /// <summary>
        /// The numeric prefixes in the category names keep the groups in this order wherever
        /// categories are sorted by name, for example "1. Basics" before "2. Soil properties".
        /// </summary>
        [Category("1. Basics"), Description("Soil ID")]
        public int SID
        {
            get { return _SID; }
            set { _SID = value; }
        }

        [Category("1. Basics"), Description("Horizon ID")]
        public int HID
        {
            get
            {
                return this._HID;
            }
            set
            {
                this._HID = value;
            }
        }

        [Category("1. Basics"), Description("Thickness of Horizon (m), the last horizon is parameterized down to 2 m")]
        public float ThiHor
        {
            get
            {
                return this._ThiHor;
            }
            set
            {
                this._ThiHor = value;
            }
        }

        [Category("1. Basics"), Description("Number of numerical compartments")]
        public int NumLay
        {
            get { return _NumLay; }
            set { _NumLay = value; }
        }

        /// <summary>
        /// The three texture fractions are independent. Nothing enforces that sand, silt and clay
        /// add up to 1 kg/kg, so a row with 0.5, 0.3 and 0.3 is accepted as it is.
        /// </summary>
        [Category("2. Soil properties"), Description("sand fraction (kg/kg)")]
        public float FraSand
        {
            get
            {
                return this._FraSand;
            }
            set
            {
                this._FraSand = value;
            }
        }

        [Category("2. Soil properties"), Description("silt fraction (kg/kg)")]
        public float FraSilt
        {
            get
            {
                return this._FraSilt;
            }
            set
            {
                this._FraSilt = value;
            }
        }

        [Category("2. Soil properties"), Description("clay fraction (kg/kg)")]
        public float FraClay
        {
            get
            {
                return this._FraClay;
            }
            set
            {
                this._FraClay = value;
            }
        }

        [Category("2. Soil properties"), Description("organic matter content (kg/kg)")]
        public float CntOm
        {
            get
            {
                return this._CntOm;
            }
            set
            {
                this._CntOm = value;
            }
        }

        [Category("2. Soil properties"), Description("pH-Cacl2(-)")]
        public float pH
        {
            get
            {
                return this._pH;
            }
            set
            {
                this._pH = value;
            }
        }

        /// <summary>
        /// Nothing checks that ThetaRes stays below ThetaSat or that n is above 1. Callers get back
        /// whatever the row supplied.
        /// </summary>
        [Category("3. Van Genuchten"), Description("Saturated soil water content (m3/m3)")]
        public float ThetaSat
        {
            get
            {
                return this._ThetaSat;
            }
            set
            {
                this._ThetaSat = value;
            }
        }

        [Category("3. Van Genuchten"), Description("Residual soil water content (m3/m3)")]
        public float ThetaRes
        {
            get
            {
                return this._ThetaRes;
            }
            set
            {
                this._ThetaRes = value;
            }
        }

        [Category("3. Van Genuchten"), Description("van Genuchten Parameter alpha (dry) (1/cm)")]
        public float AlphaDry
        {
            get
            {
                return this._AlphaDry;
            }
            set
            {
                this._AlphaDry = value;
            }
        }

        [Category("3. Van Genuchten"), Description("van Genuchten Parameter alpha (wet) (1/cm)")]
        public float AlphaWet
        {
            get
            {
                return this._AlphaWet;
            }
            set
            {
                this._AlphaWet = value;
            }
        }

        [Category("3. Van Genuchten"), Description("van Genuchten Parameter n (-)")]
        public float n
        {
            get
            {
                return this._n;
            }
            set
            {
                this._n = value;
            }
        }

        /// <summary>
        /// Units differ between properties and are not converted here: KSat is in m/day while the
        /// alpha values are per cm and Rho is in g/cm3. Code that combines them must do its own
        /// scaling.
        /// </summary>
        [Category("3. Van Genuchten"), Description("Physical saturated hydraulic conductivity (m/day)")]
        public float KSat
        {
            get
            {
                return this._KSat;
            }
            set
            {
                this._KSat = value;
            }
        }

        [Category("3. Van Genuchten"), Description("van Genuchten Parameter l (-)")]
        public float L
        {
            get
            {
                return this._L;
            }
            set
            {
                this._L = value;
            }
        }

        [Category("4. Bulk density"), Description("Bulk density (g/cm3)")]
        public float Rho
        {
            get
            {
                return this._Rho;
            }
            set
            {
                this._Rho = value;
            }
        }

        [Category("5. Dispersion Length"), Description("Dispersion Length (m)")]
        public float LenDisLiq
        {
            get
            {
                return this._LenDisLiq;
            }
            set
            {
                this._LenDisLiq = value;
            }
        }

        /// <summary>
        /// Both factors are plain stored numbers. How they scale transformation or sorption with
        /// depth is left to the code that reads them.
        /// </summary>
        [Category("6. Depth dependence of transformation/sorption"), Description("Depth dependent transformation")]
        public float FacZTra
        {
            get
            {
                return this._FacZTra;
            }
            set
            {
                this._FacZTra = value;
            }
        }

        [Category("6. Depth dependence of transformation/sorption"), Description("Depth dependent sorption")]
        public float FacZSor
        {
            get
            {
                return this._FacZSor;
            }
            set
            {
                this._FacZSor = value;
            }
        }

        /// <summary>
        /// Requires the row to hold a column for every public property. A missing column makes the
        /// DataRow indexer throw, and the object is not built.
        /// </summary>
        public Horizon(DataRow r)
        {
            // Gets the descriptors of all public properties of this instance, currently the twenty
            // int and float properties declared above.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);
            foreach (PropertyDescriptor descriptor in properties)
            {
                // Any property named "horizons" is skipped and keeps its default. None of the
                // properties declared here has that name, so each of them is assigned.
                if (!(descriptor.Name == "horizons"))
                {
                    // The column value goes to the setter through reflection without any parsing.
                    // It must already be the property's type or one reflection can widen to it,
                    // such as int to float. A DBNull or a double value cannot be assigned this
                    // way, and the call throws.
                    descriptor.SetValue(this, r[descriptor.Name]);
                }
            }
        }
    }
}
