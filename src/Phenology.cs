/*
 * Computes daily BBCH growth stages for the crops of a rotation with a temperature-sum phenology
 * model. GetBBCH_for_CroppingTable walks the cropping rows, looks up crop, unit latitude and meteo
 * station through table adapters, and calls GetBBCH. GetBBCH builds one date per day from
 * emergence to harvest, reads the matching mean temperatures from the station's .met file and
 * hands the crop parameters to RunModel. RunModel accumulates a development stage (DVS) day by
 * day, optionally slowed by day length and vernalization, and maps it to BBCH through a
 * crop-specific table. GetDates_for_BBCH reads the resulting table back to find when a stage is
 * reached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Globalization;
using FGWS.FGWS_DataSetTableAdapters;

namespace FGWS
{
    /// <summary>
    /// Has no fields; each method works only on its arguments and on the adapters or files it opens
    /// itself.
    /// </summary>
    internal class Phenology
    {
        /// <summary>
        /// Simulate the thermal age of a specified crop rotation using numerical integration
        /// </summary>
        private List<float> GetBBCH(string MeteoStation, float Lat, FGWS_DataSet.tblCropsRow rCrop, DateTime emg, DateTime hvst)
        {
            // Prepare vector of dates.
            List<DateTime> lTime = new List<DateTime>();
            // Emergence and harvest are both included, so equal dates give one day. If emergence
            // is after harvest the list is empty and RunModel's read of lTime[0] throws.
            DateTime y = emg;
            while (y <= hvst)
            {
                lTime.Add(y);
                y = y.AddDays(1);
            }

            // Get temperatures from meteorological data file.
            List<float> lTavg = new List<float>();
            string pathMeteofile = Path.Combine(
                GlobalAppSettings.getString("PathToMetFolder"),
                string.Format("{0}.met", MeteoStation));
            // RunModel reads lTavg[i] for lTime[i], so the met file must hold every day of the
            // span exactly once and in date order, or the lists fall out of step.
            GetTemperature(lTavg, emg, hvst, pathMeteofile);

            // Set arguments for core model.
            EmgHvst emghvst;
            // Only day and month are passed; RunModel takes the year from the first date, so here
            // onset falls on lTime[0].
            emghvst.emg_dd = emg.Day;
            emghvst.emg_mm = emg.Month;
            emghvst.hvst_dd = hvst.Day;
            emghvst.hvst_mm = hvst.Month;

            TSUMS tsums;
            tsums.TSUM_1 = rCrop.Tsum_1;
            tsums.TSUM_2 = rCrop.Tsum_2;

            TEFF teff;
            teff.Tlb = rCrop.Tlb;
            teff.Tub = rCrop.Tub;

            DAYLENGTH daylength = new DAYLENGTH();
            // When the flag is 0 the latitude stays 0. RunModel still computes a day length from
            // it but never uses it.
            daylength.bDaylength = rCrop.flagDaylength != 0;
            if (daylength.bDaylength)
            {
                daylength.fLatitude_DecDeg = Lat;
                daylength.fDLC = rCrop.DLC;
                daylength.fDLO = rCrop.DLO;
            }

            VERNALIZATION vernalization = new VERNALIZATION();
            vernalization.bVernalization = rCrop.flagVernalization != 0;
            if (vernalization.bVernalization)
            {
                vernalization.Rv_max = rCrop.Rv_max;
                vernalization.Tv_max = rCrop.Tv_max;
                vernalization.Tv_min = rCrop.Tv_min;
                vernalization.Tv_op1 = rCrop.Tv_op1;
                vernalization.Tv_op2 = rCrop.Tv_op2;
            }

            // Get development stage function
            List<List<float>> dvs2bbch = get_DVStoBBCH_table(rCrop.GSCONVID);
            // Index 0 holds DVS and index 1 holds BBCH. The DVS values must rise from row to row,
            // because the interpolation in RunModel searches them in order.
            float[] arrDVS = dvs2bbch[0].ToArray();
            float[] arrBBCH = dvs2bbch[1].ToArray();

            // Run model.
            List<float> BBCH = RunModel(lTime, lTavg, emghvst, tsums, teff, daylength, vernalization, arrDVS, arrBBCH, path_log: null);
            return BBCH;
        }

        /// <summary>
        /// Create a data table of daily BBCH development stages for a rotation.
        /// </summary>
        public System.Data.DataTable GetBBCH_for_CroppingTable(int AUID, System.Data.DataTable dtCropping)
        {
            // Create a table
            System.Data.DataTable tblBBCH = new System.Data.DataTable("BBCH");
            tblBBCH.Columns.Add("Time", typeof(DateTime));
            tblBBCH.Columns.Add("BBCH", typeof(int));
            tblBBCH.Columns.Add("CID", typeof(int));

            tblCropsTableAdapter adCrops = new tblCropsTableAdapter();

            tblAgriculturalUnitTableAdapter adAU = new tblAgriculturalUnitTableAdapter();
            // Only the first unit row is used, and below only the first combination row's station,
            // so every crop in dtCropping uses the same latitude and temperatures.
            FGWS_DataSet.tblAgriculturalUnitRow rAU = adAU.GetDataBy(AUID)[0];

            tblAUSoilCropMeteoCombinationTableAdapter adAUSoilCropMeteoCombination = new tblAUSoilCropMeteoCombinationTableAdapter();
            FGWS_DataSet.tblAUSoilCropMeteoCombinationDataTable ADAUSoilCropMeteo = adAUSoilCropMeteoCombination.GetDataBy(AUID);

            foreach (DataRow dr in dtCropping.Rows)
            {
                // dtCropping must provide an int column CID and DateTime columns Emergence and
                // Harvest.
                int CID = (int)dr["CID"];
                FGWS_DataSet.tblCropsDataTable tblCrops = adCrops.GetDataBy(CID);
                FGWS_DataSet.tblCropsRow rCrop = tblCrops[0];

                DateTime emg = (DateTime)dr["Emergence"];
                DateTime hvst = (DateTime)dr["Harvest"];

                // Get BBCH values.
                List<float> BBCH = GetBBCH(ADAUSoilCropMeteo[0].MeteoStation, rAU.Lat, rCrop, emg, hvst);

                // Add values to table.
                DateTime tMin = emg;
                // One row per model day, with the date stepping from emergence. Convert.ToInt32
                // rounds the float to the nearest integer, with ties going to the even value, so
                // 44.5 becomes 44.
                for (int i = 0; i < BBCH.Count; i++)
                {
                    tblBBCH.Rows.Add(tMin, System.Convert.ToInt32(BBCH[i]), CID);
                    tMin = tMin.AddDays(1.0);
                }
            }
            return tblBBCH;
        }

        /// <summary>
        /// Subroutine: Return average daily temperature values.
        /// </summary>
        private void GetTemperature(List<float> lTavg, DateTime dtStart, DateTime dtEnd, string path_to_meteofile)
        {
            // Lines starting with '*' are skipped as headers. Other lines are split on tabs, with
            // empty fields dropped, so runs of tabs count as one separator.
            using (StreamReader sr = new StreamReader(path_to_meteofile))
            {
                string line;
                CultureInfo culInfo = System.Globalization.CultureInfo.GetCultureInfo("en-GB");
                while ((line = sr.ReadLine()) != null)
                {
                    if (!line.StartsWith("*"))
                    {
                        string[] arrValues = line.Split(new char[]{'\t'}, System.StringSplitOptions.RemoveEmptyEntries);
                        // Fields 3, 2 and 1 give year, month and day.
                        DateTime dtDate = new DateTime(
                            System.Convert.ToInt32(arrValues[3]),
                            System.Convert.ToInt32(arrValues[2]),
                            System.Convert.ToInt32(arrValues[1]));

                        if ((dtDate >= dtStart) && (dtDate <= dtEnd))
                        {
                            // The daily value is the mean of fields 5 and 6. They are parsed with
                            // en-GB culture so that '.' is read as the decimal point whatever the
                            // machine's locale.
                            lTavg.Add(
                                (System.Convert.ToSingle(arrValues[5], culInfo) +
                                 System.Convert.ToSingle(arrValues[6], culInfo)) / 2);
                        }

                        // Stops reading once the end date is reached, so later lines are never
                        // parsed.
                        if (dtDate == dtEnd)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subroutine: Return development stage values.
        /// </summary>
        private List<List<float>> get_DVStoBBCH_table(int GSCONVID)
        {
            List<float> lDVS = new List<float>();
            List<float> lBBCH = new List<float>();

            tblDVStoBBCHTableAdapter adDVS2BBCH = new tblDVStoBBCHTableAdapter();
            FGWS_DataSet.tblDVStoBBCHDataTable tbl = adDVS2BBCH.GetDataBy(GSCONVID);
            // Pairs are kept in the order the adapter returns them. No sorting is done here.
            foreach (FGWS_DataSet.tblDVStoBBCHRow r in tbl)
            {
                lDVS.Add(r.DVS);
                lBBCH.Add(r.BBCH);
            }

            List<List<float>> lDVS2BBCH = new List<List<float>>();
            lDVS2BBCH.Add(lDVS);
            lDVS2BBCH.Add(lBBCH);
            return lDVS2BBCH;
        }

        /// <summary>
        /// Get the dates between which a BBCH code lies, for a specifc crop.
        /// </summary>
        public static List<DateTime> GetDates_for_BBCH(int BBCH, int CID, System.Data.DataTable tblBBCH)
        {
            List<DateTime> dates = new List<DateTime>();
            string filter = string.Format("CID = {0}", CID);
            // Only rows of the given crop are read, sorted by time so that runs of consecutive
            // days are seen in order.
            DataRow[] rows = tblBBCH.Select(filter, "Time ASC");

            bool first = false;
            for (int i = 0; i < rows.Length; i++)
            {
                // Adds the first date of each run of days whose stage is at least BBCH. For stages
                // 0, 20, 31, 35, 0, 33 and BBCH 30, it adds the dates of 31 and 33.
                if (BBCH <= (int)rows[i]["BBCH"])
                {
                    if (!first)
                    {
                        dates.Add((DateTime)rows[i]["Time"]);
                        first = true;
                    }
                }
                else
                {
                    // A drop below the target, such as the 0 written on harvest day, re-arms the
                    // flag so the next season adds its own date.
                    if (first)
                    {
                        first = false;
                    }
                }
            }
            return dates;
        }

        /// <summary>
        /// Subroutine: Calculate rate of vernalization. See model description for details.
        /// </summary>
        private double dF_v_dt(double T, VERNALIZATION vernalization)
        {
            double Tvmin = vernalization.Tv_min;
            double Tv1 = vernalization.Tv_op1;
            double Tv2 = vernalization.Tv_op2;
            double Tvmax = vernalization.Tv_max;
            double Rvmax = vernalization.Rv_max;

            double Rv = 0;
            // The rate has a trapezoid shape: 0 outside [Tv_min, Tv_max], rising linearly to
            // Rv_max at Tv_op1, flat up to Tv_op2, then falling linearly back to 0 at Tv_max.
            if ((T < Tvmin) | (T > Tvmax))
            {
                Rv = 0;
            }
            else if ((T >= Tvmin) && (T < Tv1))
            {
                // Line through (Tvmin, 0) and (Tv1, Rvmax). With Tvmin -4, Tv1 3, Rvmax 1 and T 0:
                // a = 1/7, b = 4/7, so Rv ≈ 0.571.
                double a = Rvmax / (Tv1 - Tvmin);
                double b = -a * Tvmin;
                Rv = a * T + b;
            }
            else if ((T >= Tv1) && (T <= Tv2))
            {
                Rv = Rvmax;
            }
            else if ((T > Tv2) && (T <= Tvmax))
            {
                // Line through (Tv2, Rvmax) and (Tvmax, 0).
                double a = -Rvmax / (Tvmax - Tv2);
                double b = -a * Tvmax;
                Rv = a * T + b;
            }

            return Rv;
        }

        /// <summary>
        /// Calculate the day length based on where and when it is being measured.
        /// </summary>
        public double day_length(double lat_DecDeg, DateTime dt)
        {
            double lat_rad = lat_DecDeg * Math.PI / 180.0;
            double L_rad = 0.017202423838958484;
            // Day of year counted from 0 on 1 January, plus 11.
            int DOY = (dt - new DateTime(dt.Year, 1, 1)).Days + 11;
            double R0_h = 0.40908772337495086;
            double msA = 1.0 - Math.Tan(lat_rad) * Math.Tan(R0_h * Math.Cos(L_rad * DOY));
            // Clamping keeps the Acos argument within [-1, 1]. msA 0 gives 0 hours, 1 gives 12
            // hours and 2 gives 24 hours, so the result always lies between 0 and 24.
            msA = Math.Max(0, Math.Min(msA, 2));
            double DayLengthRad = Math.Acos(1 - msA);
            double dDayLength = 24.0 * DayLengthRad / Math.PI;
            return dDayLength;
        }

        /// <summary>
        /// MODEL
        /// Applicable to crops whose development depends on temperature with an option for vernalization and day-length.
        /// </summary>
        private List<float> RunModel(List<DateTime> lTime, List<float> lTavg, EmgHvst emghvst, TSUMS tsums, TEFF teff, DAYLENGTH daylength, VERNALIZATION vernalization, float[] arrDVS, float[] arrBBCH, string path_log)
        {
            // Open log file.
            StreamWriter sw = null;
            // A null path, as GetBBCH passes, skips all logging.
            if (path_log != null)
            {
                sw = new StreamWriter(path_log);
                sw.WriteLine("t\tTavg\tDVS\tBBCH\ta");
            }

            // initialisation
            List<float> lBBCH = new List<float>();
            bool bSwitch = false;
            float fDVS = 0;
            float fDaylength = 0;
            float a = 1;
            float rv = 1;
            DateTime dtEmg = lTime[0];
            // Onset date of the first season: the emergence day and month in the year of the first
            // simulated day.
            DateTime dtSpan = new DateTime(dtEmg.Year, emghvst.emg_mm, emghvst.emg_dd);
            DateTime dtEnd = new DateTime();
            for (int i = 0; i < lTime.Count; i++)
            {
                // calculation of day length
                fDaylength = (float)day_length(daylength.fLatitude_DecDeg, lTime[i]);
                // onset of development
                if (lTime[i].Equals(dtSpan))
                {
                    bSwitch = true;
                    // The season ends on the harvest day and month. If that falls before onset in
                    // the same year, it moves to the next year, so a crop sown in October and
                    // harvested in July ends the following July.
                    dtEnd = new DateTime(dtSpan.Year, emghvst.hvst_mm, emghvst.hvst_dd);
                    if (dtEnd < dtSpan)
                    {
                        dtEnd = dtEnd.AddYears(1);
                    }
                    // The next onset moves one year ahead, so a date list spanning several years
                    // restarts development each year.
                    dtSpan = dtSpan.AddYears(1);
                    // vernalization is activated every year
                    if (vernalization.bVernalization)
                    {
                        // Starting at 0 holds pre-anthesis development back until chilling days
                        // have raised rv.
                        rv = 0;
                    }
                }
                // rate
                if (bSwitch == true)
                {
                    float fTemp = lTavg[i];
                    // reduce temperature influence on the lower and upper threshold
                    if (fTemp <= teff.Tlb)
                    {
                        fTemp = (0);
                    }
                    else if (fTemp > teff.Tub)
                    {
                        fTemp = (teff.Tub - teff.Tlb);
                    }
                    else
                    {
                        fTemp -= teff.Tlb;
                    }

                    // development rate
                    if (fDVS <= 1)
                    {
                        a = 1;
                        // influence of daylength
                        if (daylength.bDaylength)
                        {
                            // Day-length factor rises linearly from 0 at fDLC hours to 1 at fDLO
                            // hours and is clamped to [0, 1].
                            a = Math.Max(0, Math.Min(1, (fDaylength - daylength.fDLC) / (daylength.fDLO - daylength.fDLC)));
                        }
                        // influence of vernalisation
                        if (vernalization.bVernalization)
                        {
                            // Each day adds 15% of the vernalization rate from the raw mean
                            // temperature, not the effective one, and rv is capped at 1.
                            rv = rv + ((float)dF_v_dt(lTavg[i], vernalization) * 0.15f);
                            rv = Math.Min(rv, 1);
                        }
                        // development rate before anthesis
                        fDVS += (rv * a * fTemp / tsums.TSUM_1);
                    }
                    else
                    {
                        // development rate after anthesis
                        fDVS += (fTemp / tsums.TSUM_2);
                    }

                    // stop development at the end of the season.
                    if (lTime[i].Equals(dtEnd))
                    {
                        // The reset happens before BBCH is derived, so harvest day itself gets
                        // BBCH 0 and later days stay 0 until the next onset.
                        bSwitch = false;
                        fDVS = 0;
                        // reset vernalization
                        rv = 1;
                    }
                }

                // calculate BBCH from DVS.
                float bbch = 0;
                if (bSwitch == false)
                {
                    bbch = 0;
                }
                else if (fDVS <= arrDVS[0])
                {
                    bbch = 0;
                }
                else if (fDVS > arrDVS[arrDVS.Length - 1])
                {
                    // Past the last table entry the stage stays at the last BBCH until harvest.
                    bbch = arrBBCH[arrBBCH.Length - 1];
                }
                else
                {
                    // linear interpolation
                    for (int k = 0; k < arrBBCH.Length - 1; k++)
                    {
                        // Straight line between the bracketing table points. With points (0.5, 30)
                        // and (1.0, 60) and DVS 0.75: m = 0.5, n = 30, x0 = 0, so bbch = 45.
                        if (fDVS > arrDVS[k] && fDVS <= arrDVS[k + 1])
                        {
                            float m = arrDVS[k + 1] - arrDVS[k];
                            float n = arrBBCH[k + 1] - arrBBCH[k];
                            float x0 = -n / m * arrDVS[k] + arrBBCH[k];
                            bbch = (n / m * fDVS) + x0;
                            break;
                        }
                    }
                }
                lBBCH.Add(bbch);

                // debug
                if (sw != null)
                {
                    sw.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}",
                        lTime[i].ToShortDateString(),
                        lTavg[i],
                        fDVS,
                        bbch,
                        a, fDaylength);
                }
            }
            // The writer is only closed on normal exit. If the loop throws, it is left open.
            if (sw != null)
            {
                sw.Close();
            }
            return lBBCH;
        }
    }

    /// <summary>
    /// Day-length settings read by RunModel. When bDaylength is set, the pre-anthesis factor is 0
    /// at fDLC hours of daylight and 1 at fDLO hours, with fLatitude_DecDeg in decimal degrees.
    /// </summary>
    internal class DAYLENGTH
    {
        public bool bDaylength;
        public float fLatitude_DecDeg;
        public float fDLO;
        public float fDLC;
    }

    /// <summary>
    /// Vernalization settings for dF_v_dt. The four temperatures must rise Tv_min &lt; Tv_op1 ≤
    /// Tv_op2 &lt; Tv_max, or the sloped segments divide by zero or take the wrong branch.
    /// </summary>
    internal class VERNALIZATION
    {
        public bool bVernalization;
        public float Tv_min;
        public float Tv_op1;
        public float Tv_op2;
        public float Tv_max;
        public float Rv_max;
    }
}
