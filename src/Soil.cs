using System;
using System.Data;

namespace FGWS
{
    using System.ComponentModel;
    using System.Collections;

    /// <summary> Soil description. </summary>
    [DefaultProperty("Name")]
    public class Soil
    {
        /// <summary> Primary index. </summary>
        [Description("primary index")]
        [Category("1. General")]
        public int SID
        {
            get { return _SID; }
            set { _SID = value; }
        }
        /// <summary>Name of soil</summary>
        [Description("name of soil")]
        [Category("1. General")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>Horizons</summary>
        [Category("1. General")]
        [Description("Horizons")]
        public System.Collections.ArrayList horizons
        {
            get { return _horizons; }
        }
        /// <summary> Target Depth where PECgw is calculated </summary>
        [Description("Depth where PECgw is calculated")]
        [Category("1. General")]
        public float Target_depth
        {
            get { return _Target_depth; }
            set { _Target_depth = value; }
        }
        /// <summary>Options to define how to get the Rho</summary>
        [Description("Input of Calculate; Option for Rho")]
        [Category("1. General")]
        public string OptRho
        {
            get { return _OptRho; }
            set { _OptRho = value; }
        }

        //*********hysteresis (SWAP t5.1)
        /// <summary>Options for hysteresis in soil moisture retention (yes/no)</summary>
        [Category("2. hysteresis")]
        [Description("Option to include hysteresis")]
        public string OptHysteresis
        {
            get { return _OptHysteresis; }
            set { _OptHysteresis = value; }
        }
        /// <summary>Minimum pressure head to switch between drying and wetting curve</summary>
        [Description("(cm) Minimum pressure head to switch drying/wetting")]
        [Category("2. hysteresis")]
        public float PreHeatWetDryMin
        {
            get { return _PreHeatWetDryMin; }
            set { _PreHeatWetDryMin = value; }
        }

        //  Maximum ponding and thickness
        /// <summary>Maximum ponding depth Pond</summary>
        [Description("(m) Maximum ponding depth [0|1]")]
        [Category("3. Maximum ponding depth and boundary air layer thickness")]
        public float ZPndMax
        {
            get { return _ZPndMax; }
            set { _ZPndMax = value; }
        }
        /// <summary>thickness air boundary layer Dbound</summary>
        [Category("3. Maximum ponding depth and boundary air layer thickness")]
        [Description("(m) Boundary air layer thickness [1e-6|1]")]
        public float ThiAirBouLay
        {
            get { return _ThiAirBouLay; }
            set { _ThiAirBouLay = value; }
        }

        /// <summary>Option to choose between the different evaporation reduction methods</summary>
        [Description("Option to select evaporation reduction method")]
        [Category("4. Soil evaporation parameters")]
        public string OptSolEvp
        {
            get { return _OptSolEvp; }
            set { _OptSolEvp = value; }
        }
        /// <summary>Crop factor for bare soil, FacEvSol</summary>
        [Category("4. Soil evaporation parameters")]
        [Description("(-) Crop factor for bare soil [0.5|1.5]")]
        public float FacEvpSol
        {
            get { return _FacEvpSol; }
            set { _FacEvpSol = value; }
        }
        /// <summary>Parameter in Boesten's equation for reducing bare soil evaporation, CofRedEvp</summary>
        [Description("(cm1/2) Parameter in Boesten equation [0|1]")]
        [Category("4. Soil evaporation parameters")]
        public float CofRedEvp
        {
            get { return _CofRedEvp; }
            set { _CofRedEvp = value; }
        }
        /// <summary>Minimum rainfall to restart bare soil evaporation, PrcMinEvp</summary>
        [Description("(m.d-1) Minimum rainfall to reset reduction")]
        [Category("4. Soil evaporation parameters")]
        public float PrcMinEvp
        {
            get { return _PrcMinEvp; }
            set { _PrcMinEvp = value; }
        }  

        /// <summary>Option for the functions describing the realtive diffusion coefficients for the liquid and gas phase: MillingtonQuirk, Troeh or Currie </summary>
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        [Description("MillingtonQuirk, Troeh or Currie")]
        public string OptCofDifRel
        {
            get { return _OptCofDifRel; }
            set { _OptCofDifRel = value; }
        }
        /// <summary>Exponent in the nominator of the Millington-Quirk equation for calculating the relative substance diffusion coefficient in the liquid phase</summary>
        [Description("(-) Exponent in nominator of equation [0.1|5]")]
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        public float ExpDifLiqMilNom
        {
            get { return _ExpDifLiqMilNom; }
            set { _ExpDifLiqMilNom = value; }
        }
        /// <summary>Exponent in the denominator of the Millington-Quirk equation for calculating the relative substance diffusion coefficient in the liquid phase</summary>
        [Description("(-) Exponent in denominator of eqn [0.1|2]")]
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        public float ExpDifLiqMilDen
        {
            get { return _ExpDifLiqMilDen; }
            set { _ExpDifLiqMilDen = value; }
        }
        /// <summary>Exponent in the nominator of the Millington-Quirk equation for calculating the relative substance diffusion coefficient in the gas phase</summary>
        [Description("(-) Exponent in nominator of equation [0.1|5]")]
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        public float ExpDifGasMilNom
        {
            get { return _ExpDifGasMilNom; }
            set { _ExpDifGasMilNom = value; }
        }
        /// <summary>Exponent in the denominator of the Millington-Quirk equation for calculating the relative substance diffusion coefficient in the gas phase</summary>
        [Description("(-) Exponent in denominator of eqn [0.1|2]")]
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        public float ExpDifGasMilDen
        {
            get { return _ExpDifGasMilDen; }
            set { _ExpDifGasMilDen = value; }
        }
        /// <summary>Coefficient in the Troeh equation describing the realtive diffusion coefficients for the liquid phase</summary>
        [Description("(-) Coefficient in Troeh equation [0|1]")]
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        public float CofDifLiqTro
        {
            get { return _CofDifLiqTro; }
            set { _CofDifLiqTro = value; }
        }
        /// <summary>Exponent in the Troeh equation describing the realtive diffusion coefficients for the liquid phase</summary>
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        [Description("(-) Exponent in Troeh equation [1|2]")]
        public float ExpDifLiqTro
        {
            get { return _ExpDifLiqTro; }
            set { _ExpDifLiqTro = value; }
        }
        /// <summary>Coefficient in the Troeh equation describing the realtive diffusion coefficients for the gas phase</summary>
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        [Description("(-) Coefficient in Troeh equation [0|1]")]
        public float CofDifGasTro
        {
            get { return _CofDifGasTro; }
            set { _CofDifGasTro = value; }
        }
        /// <summary>Exponent in the Troeh equation describing the realtive diffusion coefficients for the gas phase</summary>
        [Description("(-) Exponent in Troeh equation [1|2]")]
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        public float ExpDifGasTro
        {
            get { return _ExpDifGasTro; }
            set { _ExpDifGasTro = value; }
        }
        /// <summary>Coefficient in the Currie equation describing the realtive diffusion coefficients for the liquid phase</summary>
        [Description("(-) Coefficient in Currie equation [0|-]")]
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        public float CofDifLiqCur
        {
            get { return _CofDifLiqCur; }
            set { _CofDifLiqCur = value; }
        }
        /// <summary>Exponent in the Currie equation describing the realtive diffusion coefficients for the liquid phase</summary>
        [Description("(-) Exponent in Currie equation [1|-]")]
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        public float ExpDifLiqCur
        {
            get { return _ExpDifLiqCur; }
            set { _ExpDifLiqCur = value; }
        }
        /// <summary>Coefficient in the Currie equation describing the realtive diffusion coefficients for the gas phase</summary>
        [Description("(-) Coefficient in Currie equation [0|-]")]
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        public float CofDifGasCur
        {
            get { return _CofDifGasCur; }
            set { _CofDifGasCur = value; }
        }
        /// <summary>Exponent in the Currie equation describing the realtive diffusion coefficients for the gas phase</summary>
        [Category("5. Parameter values of the functions describing the relative diffusion coefficients")]
        [Description("(-) Exponent in Currie equation [1|-]")]
        public float ExpDifGasCur
        {
            get { return _ExpDifGasCur; }
            set { _ExpDifGasCur = value; }
        }

        private int _SID;
        private string _Name;
        private System.Collections.ArrayList _horizons = new ArrayList();
        private float _Target_depth;
        private string _OptRho;
        private string _OptHysteresis;
        private float _PreHeatWetDryMin;
        private float _ZPndMax;
        private float _ThiAirBouLay;
        private string _OptSolEvp;
        private float _FacEvpSol;
        private float _CofRedEvp;
        private float _PrcMinEvp;
        private string _OptCofDifRel;
        private float _ExpDifLiqMilNom;
        private float _ExpDifLiqMilDen;
        private float _ExpDifGasMilNom;
        private float _ExpDifGasMilDen;
        private float _CofDifLiqTro;
        private float _ExpDifLiqTro;
        private float _CofDifGasTro;
        private float _ExpDifGasTro;
        private float _CofDifLiqCur;
        private float _ExpDifLiqCur;
        private float _CofDifGasCur;
        private float _ExpDifGasCur;

        /// <summary> Create a new object from a database row. </summary>
        public Soil(System.Data.DataRow r)
        {
            // Copies every bindable property from the row column of the same name, so each
            // property except horizons needs a matching column or the row indexer throws. DBNull
            // columns are skipped and leave the field at its default: zero for numbers, null for
            // strings.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this);
            foreach (PropertyDescriptor pd in pdc)
            {
                // horizons has no setter and no column of its own. The list starts empty and is
                // filled by the caller after construction.
                if (pd.Name != "horizons")
                {
                    if (!(r[pd.Name] is System.DBNull))
                    {
                        // SetValue assigns the column value as it stands. If a column's type
                        // differs from the property type, for example a double column for a float
                        // property, this call throws.
                        pd.SetValue(this, r[pd.Name]);
                    }
                }    
            }
        }

        /// <summary>
        /// Method to get the output
        /// </summary>
        public string WriteOut() 
        {
            // Builds the soil section of the model input file. The tables appear in a fixed order,
            // and each horizon table lists the horizons in the same order. An empty horizons list
            // still writes every table header and end_table, but with no rows.
            string output = "";

            output = output + "dummy SoilTypeID\n";
            output = output + "dummy Location\n";
            output = output + "\n";            
            // ThiHor and NumLay
            output = output + "table SoilProfile\n";
            output = output + "ThiHor NumLay\n";
            output = output + "(m)\n";
            foreach (Horizon h in this.horizons)
            {
                // FConv.Do formats each number for the output file. Horizon rows carry no number
                // here, so the row order of horizons is the profile order from top down.
                output = output + FConv.Do(h.ThiHor) + "  " + h.NumLay + "\n";
            }
            output = output + "end_table\n";
            output = output + "\n";
            //<HorID> <FraSand> <FraSilt> <FraClay> <CntOm> <pH>
            output = output + "table  horizon SoilProperties\n";
            output = output + "Nr     FraSand    FraSilt    FraClay    CntOm         pH\n";
            output = output + "       (kg.kg-1)  (kg.kg-1)  (kg.kg-1)  (kg.kg-1)     (-)\n";
            // Horizon numbers start at 1 and are reset before each table, so row N refers to the
            // same horizon in every table.
            int h_cnt = 1;
            foreach (Horizon h in this.horizons)
            {
                output = output + (h_cnt++) + "  " + FConv.Do(h.FraSand) + "  " + FConv.Do(h.FraSilt) + "  " + FConv.Do(h.FraClay) + "  " + FConv.Do(h.CntOm) + "  " + FConv.Do(h.pH) + "\n";
            }
            output = output + "end_table\n";
            output = output + "\n";
            output = output + "table  horizon VanGenuchtenPar\n";
            output = output + "Nr  ThetaSat   ThetaRes    AlphaDry   AlphaWet     n       KSat      l\n";
            output = output + "    (m3.m-3)   (m3.m-3)    (cm-1)     (cm-1)       (-)     (m.d-1)   (-)\n";
            h_cnt = 1;
            foreach (Horizon h in this.horizons)
            {
                output = output + (h_cnt++) + "  " + FConv.Do(h.ThetaSat) + "  " + FConv.Do(h.ThetaRes) + "  " + FConv.Do(h.AlphaDry) + "  " + FConv.Do(h.AlphaWet) + "  " + FConv.Do(h.n) + "  " + FConv.Do(h.KSat) + "  " + FConv.Do(h.L) + "\n";
            }
            output = output + "end_table\n";
            output = output + "\n";
            // OptRho is written even when it is null, which gives an empty value in front of the
            // label.
            output = output + OptRho + "  OptRho\n";
            // The Rho table is written only for the exact, case-sensitive value "Input". Any other
            // value writes just the option line, and the horizon Rho values are left out.
            if (this.OptRho == "Input")
            {
                output = output + "table horizon Rho (kg.m-3)\n";
                h_cnt = 1;
                foreach (Horizon h in this.horizons)
                {
                    output = output + (h_cnt++) + "  " + FConv.Do(h.Rho) + "\n";
                }
                output = output + "end_table\n";
            }
            output = output + "\n";
            //*******options for hysteresis
            output = output + String.Format("{0,-15}", OptHysteresis) + "  OptHysteresis\n";
            output = output + String.Format("{0,-15}", FConv.Do(this.PreHeatWetDryMin)) + "  PreHeatWetDryMin (cm)\n";
            output = output + "\n";
            //  <ZPndMax> <ThiAirBouLay>
            output = output + String.Format("{0,-15}", FConv.Do(this.ZPndMax)) + "  ZPndMax (m)\n";
            output = output + String.Format("{0,-15}", FConv.Do(this.ThiAirBouLay)) + "  ThiAirBouLay (m)\n";
            output = output + "\n";
            //  <OptSolEvp> <FacEvpSol> <CofRedEvp> <PrcMinEvp>
            output = output + String.Format("{0,-15}", OptSolEvp) + "  OptSolEvp\n";
            output = output + String.Format("{0,-15}", FConv.Do(this.FacEvpSol)) + "  FacEvpSol (-)\n";
            output = output + String.Format("{0,-15}", FConv.Do(this.CofRedEvp)) + "  CofRedEvp (cm1/2)\n";
            output = output + String.Format("{0,-15}", FConv.Do(this.PrcMinEvp)) + "  PrcMinEvp (m.d-1)\n";
            output = output + "\n";
            //*******parameters for relative substance diffusion in liquid and gas phase
            output = output + String.Format("{0,-15}", OptCofDifRel) + "  OptCofDifRel\n";
            // Only the parameter set for the chosen diffusion function is written. An option other
            // than these three exact strings writes the option line with no parameters after it.
            if (OptCofDifRel == "MillingtonQuirk")
            {
                output = output + String.Format("{0,-15}", FConv.Do(this.ExpDifLiqMilNom)) + "  ExpDifLiqMilNom (-)\n";
                output = output + String.Format("{0,-15}", FConv.Do(this.ExpDifLiqMilDen)) + "  ExpDifLiqMilDen (-)\n";
                output = output + String.Format("{0,-15}", FConv.Do(this.ExpDifGasMilNom)) + "  ExpDifGasMilNom (-)\n";
                output = output + String.Format("{0,-15}", FConv.Do(this.ExpDifGasMilDen)) + "  ExpDifGasMilDen (-)\n";

            }
            else if (OptCofDifRel == "Troeh")
            {
                output = output + String.Format("{0,-15}", FConv.Do(this.CofDifLiqTro)) + "  CofDifLiqTro (-)\n";
                output = output + String.Format("{0,-15}", FConv.Do(this.ExpDifLiqTro)) + "  ExpDifLiqTro (-)\n";
                output = output + String.Format("{0,-15}", FConv.Do(this.CofDifGasTro)) + "  CofDifGasTro (-)\n";
                output = output + String.Format("{0,-15}", FConv.Do(this.ExpDifGasTro)) + "  ExpDifGasTro (-)\n";

            }
            else if (OptCofDifRel == "Currie")
            {
                output = output + String.Format("{0,-15}", FConv.Do(this.CofDifLiqCur)) + "  CofDifLiqCur (-)\n";
                output = output + String.Format("{0,-15}", FConv.Do(this.ExpDifLiqCur)) + "  ExpDifLiqCur (-)\n";
                output = output + String.Format("{0,-15}", FConv.Do(this.CofDifGasCur)) + "  CofDifGasCur (-)\n";
                output = output + String.Format("{0,-15}", FConv.Do(this.ExpDifGasCur)) + "  ExpDifGasCur (-)\n";
            }
            output = output + "\n";
            // Unlike the option sections above, the dispersion table is always written for every
            // horizon.
            output = output + "table horizon LenDisLiq (m)\n";
            h_cnt = 1;
            foreach (Horizon h in this.horizons)
            {
                output = output + (h_cnt++) + "  " + FConv.Do(h.LenDisLiq) + "\n";
            }
            output = output + "end_table\n";

            return output;

        }
        /// <summary>
        /// Substance specific values that depend on the horizons
        /// </summary>
        public string WriteOutDepthDependence(System.Collections.ArrayList alSubstances)
        {
            // Writes the FacZTra and FacZSor tables, with one column per substance in the order of
            // alSubstances. Every element must be a tblSubstanceRow, or the cast in the foreach
            // throws.
            string output = "";
            output = output + "\n";
            output = output + "table horizon FacZTra (-)\n";
            output = output + "hor";
            foreach (FGWS.FGWS_DataSet.tblSubstanceRow s_row in alSubstances)
            {
                output = output + "  " + s_row.Code;
            }
            output = output + "\n";
            int h_cnt = 1;
            foreach (Horizon h in this.horizons)
            {
                output = output + (h_cnt++);
                // Every substance column repeats the horizon's single value, so all substances get
                // the same depth factor. The loop only matches the number of cells to the number
                // of header codes.
                for (int s_cnt = 0; s_cnt < alSubstances.Count; s_cnt++)
                {
                    output = output + "  " + FConv.Do(h.FacZTra);
                }
                output = output + "\n";
            }
            output = output + "end_table\n";
            output = output + "\n";
            output = output + "table horizon FacZSor (-)\n";
            output = output + "hor";
            foreach (FGWS.FGWS_DataSet.tblSubstanceRow s_row in alSubstances)
            {
                output = output + "  " + s_row.Code;
            }
            output = output + "\n";
            h_cnt = 1;
            foreach (Horizon h in this.horizons)
            {
                output = output + (h_cnt++);
                for (int s_cnt = 0; s_cnt < alSubstances.Count; s_cnt++)
                {
                    output = output + "  " + FConv.Do(h.FacZSor);
                }
                output = output + "\n";
            }
            output = output + "end_table\n";

            return output;
        }


    }


}
