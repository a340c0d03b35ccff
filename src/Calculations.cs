/*
 * Converts between a pressure and a force for a round chamber, taking the area from its diameter
 * and applying a correction offset corr and a divisor cf in opposite order in the two methods.
 */
using System;

namespace CompactPumpe
{
    public class Calculations
    {
        private Form1 form;

        public Calculations(Form1 form)
        {
            this.form = form;
        }
         public int CalculateForceData(int pressure, double cf, double diameter, int corr)
        {
            //Force data Calculations
            double area = ((diameter / 1000 * diameter / 1000) * Math.PI) / 4;               // positive surface of chamber
            double forceraw = (pressure * area * 100000) / 10;   // theoretical force

            // The offset is subtracted without going negative; if corr exceeds the raw force the
            // value clamps to 0.
            if (forceraw >= corr) forceraw -= corr; else forceraw = 0;
            forceraw = (forceraw / cf);

            // Results under 10 return 0. Example: pressure 100 and diameter 100 give an area of
            // 0.007854 and a raw value of 7854, which is returned with corr 0 and cf 1.
            if (forceraw >= 10) return ((int)Math.Round(forceraw));
            else return (0);
        }
        public int CalculatePressureData(int force, double cf, double diameter, int corr)
        {
            //Pressure data Calculations
            double area = ((diameter / 1000 * diameter / 1000) * Math.PI) / 4;     // positive surface of chamber
            double p;

            // Multiplies by cf and adds corr, the reverse of the force steps, before dividing by
            // area times 100000.
            double t = ((force * cf) + corr);
            p = t / (area * 100000);

            return ((int)Math.Round(p));
        }
    }
}
