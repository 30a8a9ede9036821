/*
 * Pure price helpers. For example, 550 per thousand gives 0.55 per brick, and 5% wastage on 27.5
 * rands gives 1.375.
 */
using System;

namespace RaldeVik.Construction
{
    class StockCalculations
    {
        public double getpricePerBrick(double pricePer1000Bricks)
        {
            return pricePer1000Bricks / 1000;
        }

        public double GetWastageAmountRands(double wastagePercent, double brickRands)
        {
            return brickRands * wastagePercent / 100;
        }
    }
}
