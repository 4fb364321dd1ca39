namespace FGWS {
    using System;

    public partial class FGWS_DataSet : System.Data.DataSet {

        public partial class tblApplicationsDataTable : System.Data.DataTable, System.Collections.IEnumerable {

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public tblApplicationsRow NewtblApplicationsRow() {
                return ((tblApplicationsRow)(this.NewRow()));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new tblApplicationsRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override System.Type GetRowType() {
                return typeof(tblApplicationsRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblApplicationsRowChanged != null)) {
                    this.tblApplicationsRowChanged(this, new tblApplicationsRowChangeEvent(((tblApplicationsRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblApplicationsRowChanging != null)) {
                    this.tblApplicationsRowChanging(this, new tblApplicationsRowChangeEvent(((tblApplicationsRow)(e.Row)), e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblApplicationsRowDeleted != null)) {
                    this.tblApplicationsRowDeleted(this, new tblApplicationsRowChangeEvent(((tblApplicationsRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblApplicationsRowDeleting != null)) {
                    this.tblApplicationsRowDeleting(this, new tblApplicationsRowChangeEvent(((tblApplicationsRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemovetblApplicationsRow(tblApplicationsRow row) {
                this.Rows.Remove(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                FGWS_DataSet ds = new FGWS_DataSet();
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "tblApplicationsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblSubstanceRow : System.Data.DataRow {
            
            private tblSubstanceDataTable tabletblSubstance;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal tblSubstanceRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblSubstance = ((tblSubstanceDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int SUBID {
                get {
                    return ((int)(this[this.tabletblSubstance.SUBIDColumn]));
                }
                set {
                    this[this.tabletblSubstance.SUBIDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string SubstanceName {
                get {
                    try {
                        return ((string)(this[this.tabletblSubstance.SubstanceNameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'SubstanceName\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.SubstanceNameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float MolMas_ {
                get {
                    try {
                        return ((float)(this[this.tabletblSubstance.MolMas_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MolMas_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.MolMas_Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string OptDT50_ {
                get {
                    try {
                        return ((string)(this[this.tabletblSubstance.OptDT50_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OptDT50_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.OptDT50_Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float DT50Ref_ {
                get {
                    try {
                        return ((float)(this[this.tabletblSubstance.DT50Ref_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DT50Ref_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.DT50Ref_Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float TemRefTra_ {
                get {
                    try {
                        return ((float)(this[this.tabletblSubstance.TemRefTra_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'TemRefTra_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.TemRefTra_Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float ExpLiqTra_ {
                get {
                    try {
                        return ((float)(this[this.tabletblSubstance.ExpLiqTra_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExpLiqTra_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.ExpLiqTra_Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string OptCntLiqTraRef_ {
                get {
                    try {
                        return ((string)(this[this.tabletblSubstance.OptCntLiqTraRef_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OptCntLiqTraRef_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.OptCntLiqTraRef_Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float CntLiqTraRef_ {
                get {
                    try {
                        return ((float)(this[this.tabletblSubstance.CntLiqTraRef_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'CntLiqTraRef_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.CntLiqTraRef_Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float MolEntTra_ {
                get {
                    try {
                        return ((float)(this[this.tabletblSubstance.MolEntTra_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MolEntTra_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.MolEntTra_Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string OptCofFre_ {
                get {
                    try {
                        return ((string)(this[this.tabletblSubstance.OptCofFre_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OptCofFre_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.OptCofFre_Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public float ConLiqRef_ {
                get {
                    try {
                        return ((float)(this[this.tabletblSubstance.ConLiqRef_Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ConLiqRef_\' in table \'tblSubstance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSubstance.ConLiqRef_Column] = value;
                }
            }

            public string InternalName
            {
                get { return "S" + SUBID; }
            }
            public string DisplayName {
                get { 
                    return String.Format("{0,-8}",("(" + Code + ") "))+ SubstanceName; 
                }
            }

            public string WriteOut() {
                string Str="";
                Str += String.Format("{0,-15}",FConv.Do(MolMas_)) + " MolMas_" + Code + " (g.mol-1)\n";
                Str += "\n";
                Str += "* Transformation rate parameters\n";
                Str += String.Format("{0,-15}", OptDT50_) + " OptDT50_" + Code + "\n";
                Str += String.Format("{0,-15}", FConv.Do(DT50Ref_)) + " DT50Ref_" + Code + " (d)\n";
                Str += String.Format("{0,-15}", FConv.Do(TemRefTra_)) + " TemRefTra_" + Code + " (C)\n";
                Str += String.Format("{0,-15}", FConv.Do(ExpLiqTra_)) + " ExpLiqTra_" + Code + " (-)\n";
                Str += String.Format("{0,-15}", OptCntLiqTraRef_) + " OptCntLiqTraRef_" + Code + "\n";
                Str += String.Format("{0,-15}", FConv.Do(CntLiqTraRef_)) + " CntLiqTraRef_" + Code + " (kg.kg-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(MolEntTra_)) + " MolEntTra_" + Code + " (kJ.mol-1)\n";
                Str += "\n";
                Str += "* table horizon FacZTra   ----> moved to soil section\n";
                Str += "\n";

                Str += "* Freundlich equilibrium sorption\n";
                Str += String.Format("{0,-15}", OptCofFre_) + " OptCofFre_" + Code + "\n";
                Str += String.Format("{0,-15}", FConv.Do(ConLiqRef_)) + " ConLiqRef_" + Code + " (mg.L-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(ExpFre_)) + " ExpFre_" + Code + " (-)\n";
                Str += "* If pH-independent (use the coefficient for sorption on organic matter):\n";
                Str += String.Format("{0,-15}", FConv.Do(KomEql_)) + " KomEql_" + Code + " (L.kg-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(KomEql_))   + " KomEqlMax_" + Code + " (L.kg-1)\n";
                Str += "* If pH-dependent (use pKa value and coefficient for sorption on organic matter):\n";
                Str += String.Format("{0,-15}", FConv.Do(KomEqlAcid_)) + " KomEqlAcid_" + Code + " (L.kg-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(KomEqlBase_)) + " KomEqlBase_" + Code + " (L.kg-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(pKa_)) + " pKa_" + Code + " (-)\n";
                Str += String.Format("{0,-15}", FConv.Do(pHCorrection)) + " pHCorrection (-)\n";
                Str += "* If UserDefined (specify the depth dependence and the coefficient for equilibrium sorption):\n";
                Str += String.Format("{0,-15}", FConv.Do(KSorEql_)) + " KSorEql_" + Code + " (L.kg-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(MolEntSor_)) + " MolEntSor_" + Code + " (kJ.mol-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(TemRefSor_)) + " TemRefSor_" + Code + " (C)\n";
                Str += "\n";

                Str += "* Gas/liquid partitioning\n";
                Str += String.Format("{0,-15}", FConv.Do(PreVapRef_)) + " PreVapRef_" + Code + " (Pa)\n";
                Str += String.Format("{0,-15}", FConv.Do(TemRefVap_)) + " TemRefVap_" + Code + " (C)\n";
                Str += String.Format("{0,-15}", FConv.Do(MolEntVap_)) + " MolEntVap_" + Code + " (kJ.mol-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(SlbWatRef_)) + " SlbWatRef_" + Code + " (mg.L-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(TemRefSlb_)) + " TemRefSlb_" + Code + " (C)\n";
                Str += String.Format("{0,-15}", FConv.Do(MolEntSlb_)) + " MolEntSlb_" + Code + " (kJ.mol-1)\n";
                Str += "\n";

                Str += "* Non-equilibrium sorption\n";
                Str += String.Format("{0,-15}", FConv.Do(CofDesRat_)) + " CofDesRat_" + Code + " (d-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(FacSorNeqEql_)) + " FacSorNeqEql_" + Code + " (-)\n";
                Str += "\n";

                Str += "* Uptake\n";
                Str += String.Format("{0,-15}", FConv.Do(FacUpt_)) + " FacUpt_" + Code + " (-)\n";
                Str += "\n";

                Str += "* Canopy processes\n";
                Str += String.Format("{0,-15}", OptDspCrp_) + " OptDspCrp_" + Code + "\n";
                if (OptDspCrp_ == "Lumped") {
                    Str += String.Format("{0,-15}", FConv.Do(DT50DspCrp_)) + " DT50DspCrp_" + Code + " (d)\n";
                } else if (OptDspCrp_ == "Specified") {
                    Str += String.Format("{0,-15}", FConv.Do(DT50PenCrp_)) + " DT50PenCrp_" + Code + " (d)\n";
                    Str += String.Format("{0,-15}", FConv.Do(DT50VolCrp_)) + " DT50VolCrp_" + Code + " (d)\n";
                    Str += String.Format("{0,-15}", FConv.Do(DT50TraCrp_)) + " DT50TraCrp_" + Code + " (d)\n";
                }
                Str += String.Format("{0,-15}", FConv.Do(FacWasCrp_)) + " FacWasCrp_" + Code + " (m-1)\n";
                Str += "\n";

                Str += "* Diffusion of solute in liquid and gas phases\n";
                Str += String.Format("{0,-15}", FConv.Do(CofDifWatRef_)) + " CofDifWatRef_" + Code + " (m2.d-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(CofDifAirRef_)) + " CofDifAirRef_" + Code + " (m2.d-1)\n";
                Str += String.Format("{0,-15}", FConv.Do(TemRefDif_)) + " TemRefDif_" + Code + " (C)\n";
                return Str;
            }
            public bool ReadIn(string sSubstanceName, string sPrl) {
                string s=sSubstanceName,sf="";
                try {
                    Code = sSubstanceName;
                    SubstanceName = sSubstanceName;
                    ReadInFloat(sf = "MolMas_", s, sPrl);
                    ReadInString(sf = "OptDT50_", s, sPrl);
                    ReadInFloat(sf = "DT50Ref_", s, sPrl);
                    ReadInFloat(sf = "TemRefTra_", s, sPrl);
                    ReadInFloat(sf = "ExpLiqTra_", s, sPrl);
                    ReadInString(sf = "OptCntLiqTraRef_", s, sPrl);
                    ReadInFloat(sf = "CntLiqTraRef_", s, sPrl);
                    ReadInFloat(sf = "MolEntTra_", s, sPrl);
                    ReadInString(sf = "OptCofFre_", s, sPrl);
                    ReadInFloat(sf = "ConLiqRef_", s, sPrl);
                    ReadInFloat(sf = "ExpFre_", s, sPrl);
                    if (OptCofFre_ == "pH-independent") {
                        ReadInFloat(sf = "KomEql_", s, sPrl);
                    } else if (OptCofFre_ == "pH-dependent") {
                        ReadInFloat(sf = "KomEqlAcid_", s, sPrl);
                        ReadInFloat(sf = "KomEqlBase_", s, sPrl);
                        ReadInFloat(sf = "pKa_", s, sPrl);
                        ReadInFloat(sf = "pHCorrection", "", sPrl);
                    } else if (OptCofFre_ == "UserDefined") {
                        ReadInFloat(sf = "KSorEql_", s, sPrl);
                        ReadInFloat(sf = "MolEntSor_", s, sPrl);
                        ReadInFloat(sf = "TemRefSor_", s, sPrl);
                    }
                    ReadInFloat(sf = "PreVapRef_", s, sPrl);
                    ReadInFloat(sf = "TemRefVap_", s, sPrl);
                    ReadInFloat(sf = "MolEntVap_", s, sPrl);
                    ReadInFloat(sf = "SlbWatRef_", s, sPrl);
                    ReadInFloat(sf = "TemRefSlb_", s, sPrl);
                    ReadInFloat(sf = "MolEntSlb_", s, sPrl);
                    ReadInFloat(sf = "CofDesRat_", s, sPrl);
                    ReadInFloat(sf = "FacSorNeqEql_", s, sPrl);
                    ReadInFloat(sf = "FacUpt_", s, sPrl);
                    ReadInString(sf = "OptDspCrp_", s, sPrl);
                    if (OptDspCrp_ == "Lumped") {
                        ReadInFloat(sf = "DT50DspCrp_", s, sPrl);
                    } else if (OptDspCrp_ == "Specified") {
                        ReadInFloat(sf = "DT50PenCrp_", s, sPrl);
                        ReadInFloat(sf = "DT50VolCrp_", s, sPrl);
                        ReadInFloat(sf = "DT50TraCrp_", s, sPrl);
                    }
                    ReadInFloat(sf = "FacWasCrp_", s, sPrl);
                    ReadInFloat(sf = "CofDifWatRef_", s, sPrl);
                    ReadInFloat(sf = "CofDifAirRef_", s, sPrl);
                    ReadInFloat(sf = "TemRefDif_", s, sPrl);

                } catch {
                    System.Windows.Forms.MessageBox.Show("Error reading + " + sf);
                    return false;
                } 
                return true;
            }

            private void ReadInFloat(string sf, string sn, string sPrl) {
	            System.Reflection.PropertyInfo pi = this.GetType().GetProperty(sf);
	            System.Text.RegularExpressions.Match m =  System.Text.RegularExpressions.Regex.Match(sPrl,
                                        string.Format(@"\S+(?=\s+{0}{1}(?!\S))",sf,System.Text.RegularExpressions.Regex.Escape(sn)));
	            pi.SetValue(this,  FConv.ParseUK(m.Value) ,null);
            }
            private void ReadInString(string sf, string sn, string sPrl) {
	            System.Reflection.PropertyInfo pi = this.GetType().GetProperty(sf);
	            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(sPrl, string.Format(@"\S+(?=\s+{0}{1}(?!\S))", sf, System.Text.RegularExpressions.Regex.Escape(sn)));
	            pi.SetValue(this, m.Value, null);
            }
        }
    }
}
#pragma warning restore 1591
