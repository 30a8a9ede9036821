/*
 * Builds price breakdown grids for a stock item. There are four residential tiers (0, 5, 10 and 15
 * percent) and one commercial row, and each row sums cost parts and a profit amount, then grosses
 * the sum up so that commission and override percentages are carried by the final price. Rates
 * come from the cached profit settings, or from the stock's special fields when its special flag
 * is 1; the order-window variant reads every rate from a stock_as_is object. The last Stock priced
 * is kept in a field that returnProfitByPercentNoRound reads. Totals are written back onto the
 * stock, and a running profitNormal total in the cached wrapper grows with each call.
 */
using System;
using System.Web;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik.Construction
{
    class ConstructionPriceCalculator
    {
        /// <summary>
        /// Holds the Stock most recently passed to returnObjectsWithNoRound or
        /// returnObjectsToGridForStock, and is cleared by the order-window method;
        /// returnProfitByPercentNoRound takes its deduction rate from here, so its result depends
        /// on which stock was last priced on this instance.
        /// </summary>
        private Stock stock = null;

        public double returnSellingPrice()
        {
            double returnValue = 0;
            return returnValue;

        }

      

        /// <summary>
        /// Returns a percentage share of a, rounded to two decimals with midpoint values moving
        /// away from zero; for a = 12.5 and commisionToUse = 1 the share is exactly 0.125, which
        /// becomes 0.13 rather than the banker's 0.12.
        /// </summary>
        public double returnCommission(double a, double commisionToUse)
        {
            double returnValue = 0;
            double amountToUse = (a/ 100) * commisionToUse; 
            returnValue = Math.Round(amountToUse, 2, MidpointRounding.AwayFromZero);
            return returnValue;
        }

        /// <summary>
        /// Same share as returnCommission without rounding, so full double precision is kept for
        /// later sums.
        /// </summary>
        public double returnCommissionNoRound(double a, double commisionToUse)
        {
            double returnValue = 0;
            double amountToUse = (a / 100) * commisionToUse;
            returnValue = amountToUse;
            return returnValue;
        }

        /// <summary>
        /// Removes a tiered commission from a after setting a fixed profit aside, then adds the
        /// profit back; the tier rate comes from the cached profit settings for percent 5, 10 or
        /// 15, while any other nonzero percent takes no deduction but is still rounded.
        /// </summary>
        public double returnProfitByPercent(double a, double percent, double profit)
        {
            double returnValue = 0;
            double percentToUse = 0;
            // A zero tier skips both the profit split and the rounding, so the input comes back
            // exactly as given.
            if (percent == 0)
            {
                returnValue = a;
                return returnValue;
            }


            // The deduction is worked out on a minus profit only, so the profit itself never loses
            // commission; for a = 1100, profit = 100, percent = 5 and a five-percent rate of 10,
            // this leaves 1000, the deduction is 100 and 900 remains.
            a = a - profit;

            // Percent can match at most one of these three checks, so at most one deduction is
            // applied.
            if (percent == 5)
            {
                double amount = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_five;

                a = a - amount;


            }
            if (percent == 10)
            {
                double amount = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_ten;

                a = a - amount;


            }
            if (percent == 15)
            {
                double amount = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_fifteen;

                a = a - amount;


            }


            returnValue = returnValue + profit;
            // Rounding is applied to the reduced amount before the profit is added back, so in the
            // example 900 stays 900 and the result is 1000.
            returnValue = Math.Round(a, 2, MidpointRounding.AwayFromZero);
            returnValue = returnValue + profit;



            return returnValue;

        }

        /// <summary>
        /// Unrounded variant whose deduction comes from the stock field rather than the cached tier
        /// rates. Only a stock whose special flag is 1 is reduced, at its special_comm rate for
        /// every tier; with no stock or a non-special stock, a minus profit plus profit is
        /// returned, which equals a up to floating-point error. The grid methods call this with
        /// profit 0.
        /// </summary>
        public double returnProfitByPercentNoRound(double a, double percent,double profit)
        {
            double returnValue = 0;
            double percentToUse = 0;
            if (percent == 0)
            {
                // Unlike returnProfitByPercent, a zero tier still takes the special deduction when
                // the current stock is special; a = 1000, profit = 0 and special_comm = 10 give
                // 1000 - 100 = 900.
                if (stock != null)
                {
                    if (stock.special == 1)
                    {
                        if (stock.special == 1)
                        {
                            a = a - profit;
                            double amount = (a / 100) * stock.special_comm;
                            a = a - amount;
                            returnValue = returnValue + profit;
                            returnValue = a;
                            returnValue = returnValue + profit;
                            return returnValue;
                        }
                    }
                }
                returnValue = a;
                return returnValue;
            }
            // For nonzero tiers the profit is set aside first; a percent other than 5, 10 or 15
            // falls through with no deduction.
            a = a - profit;
            if (percent == 5)
            {
                if (stock != null)
                {
                    if (stock.special == 1)
                    {
                        double amount = (a / 100) * stock.special_comm;
                        a = a - amount;
                    }
                }

            }
            if (percent == 10)
            {
                if (stock != null)
                {
                    if (stock.special == 1)
                    {
                        double amount = (a / 100) * stock.special_comm;
                        a = a - amount;
                    }
                }


            }
            if (percent == 15)
            {
                if (stock != null)
                {
                    if (stock.special == 1)
                    {
                        double amount = (a / 100) * stock.special_comm;
                        a = a - amount;
                    }
                }


            }
            // The profit is added back without rounding, so the result keeps full double
            // precision.
            returnValue = returnValue + profit;
            returnValue = a;
            returnValue = returnValue + profit;



            return returnValue;

        }

        /// <summary>
        /// Rounded percent share of a, computed the same way as returnCommission with percent as
        /// the rate.
        /// </summary>
        public double returnOveride(double a, double percent, int overRideToUse)
        {
            double returnValue = 0;
            double amountToUse = (a/ 100) * percent;
            returnValue = Math.Round(amountToUse, 2, MidpointRounding.AwayFromZero);
            return returnValue;

        }

        /// <summary>
        /// Unrounded form of returnOveride, for sums that should not lose precision.
        /// </summary>
        public double returnOverideNoRound(double a, double percent, int overRideToUse)
        {
            double returnValue = 0;
            double amountToUse = (a / 100) * percent;
            returnValue = amountToUse;
            return returnValue;

        }

       

        /// <summary>
        /// Builds the pricing grid for a Stock and stores the totals on it. The returned list holds
        /// two ArrayLists: first one commercial row, then four residential rows for the 0, 5, 10
        /// and 15 percent tiers. Each row is a String[13]: tier label, total, labour, brick,
        /// wastage, cartage, funds, construction, commission, override margin, profit, profit as a
        /// percentage of the total, and the stock id.
        /// </summary>
        public System.Collections.ArrayList returnObjectsWithNoRound(Stock stock)
        {
            // Stored before anything else so that returnProfitByPercentNoRound, called below for
            // each row, applies this stock's special commission.
            this.stock = stock;
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            System.Collections.ArrayList specialArray = new System.Collections.ArrayList();
            System.Collections.ArrayList rowsArray = new System.Collections.ArrayList();
            int tempPercent = 0;
            // Four passes; tempPercent steps through 0, 5, 10 and 15, labelling each row and
            // selecting the tier passed to returnProfitByPercentNoRound.
            for (int i = 0; i < 4; i++)
            {
                String[] rows = new String[13];
                String[] specialArrayRows = new String[13];

                rows[0] = tempPercent.ToString() + "%";
                rows[1] = "";
                rows[2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.rands_labour.ToString());

                // When brick_only_special is 1, the special brick price and special wastage
                // replace the normal brick and wastage amounts; the commercial row makes the same
                // swap.
                rows[3] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.brick_only_special == 1 ? this.stock.brick_special_price.ToString() : this.stock.rands_brick.ToString());
                
                rows[4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.brick_only_special == 1 ? this.stock.brick_special_wastage.ToString() : this.stock.rands_wastage_amount_in_rands.ToString());
                
                rows[5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.rands_cartage.ToString());
                // Funds and construction are stored as plain number strings instead of being
                // passed through returnPriceInRands like the other cost parts.
                rows[6] = RaldeVikCache.getCache().RaldeVikWrapper.profit.funds.ToString();
                rows[7] = this.stock.special == 1 ? this.stock.special_cons.ToString(): RaldeVikCache.getCache().RaldeVikWrapper.profit.construction.ToString();

                // The commercial row is built once, on the first pass, from the commercial labour,
                // cartage, funds, construction and profit values; its brick and wastage match the
                // residential rows.
                if (i == 0)
                {
                    specialArrayRows[0] = tempPercent.ToString() + "%";
                    specialArrayRows[1] = "";
                    specialArrayRows[2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.commercial_rands_labour.ToString());
                    specialArrayRows[3] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.brick_only_special == 1 ? this.stock.brick_special_price.ToString() : this.stock.rands_brick.ToString());
                    specialArrayRows[4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.brick_only_special == 1 ? this.stock.brick_special_wastage.ToString() : this.stock.rands_wastage_amount_in_rands.ToString());
                    specialArrayRows[5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.commercial_rands_cartage.ToString());
                    specialArrayRows[6] = RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_funds.ToString();
                    specialArrayRows[7] = this.stock.special == 1 ? this.stock.special_cons.ToString(): RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_construction.ToString();

                    specialArrayRows[10] = this.stock.special == 1 ? this.stock.special_prof.ToString(): RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_rands_per_m2.ToString();
                    specialArrayRows[11] = "";
                    specialArrayRows[12] = "";


                    double p1 = Convert.ToDouble(specialArrayRows[2]);
                    double p2 = Convert.ToDouble(specialArrayRows[3]);
                    double p3 = Convert.ToDouble(specialArrayRows[4]);
                    double p4 = Convert.ToDouble(specialArrayRows[5]);
                    double p5 = Convert.ToDouble(specialArrayRows[6]);
                    double p6 = Convert.ToDouble(specialArrayRows[7]);

                    double tempCommercial = p1 + p2 + p3 + p4 + p5 + p6;

                    double commissionToUse = this.stock.special ==1 ? this.stock.special_comm : RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_comm;
                    double overToUse = this.stock.special == 1 ? this.stock.special_over : RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_commercial;

                    double amountToUsePercentage =   p1   + p2    + p3   + p4  + p5 + p6 + Convert.ToDouble(specialArrayRows[10]);
                    decimal overRideDividenCommercial = ((decimal)overToUse / 100);

                    decimal overRideToUseCommercial=0;
                    double oo =0;
                    double ooo = 0;
                    decimal overRideToUseNoRoundCommercial =0;
                    // Grosses the cost-plus-profit sum up so that commission and override together
                    // take their percentage of the final price: costs 800, profit 100, commission
                    // 5 and override 5 give 900 / 90 * 100 = 1000. A combined rate of exactly 100
                    // makes this decimal division throw DivideByZeroException, and a rate above
                    // 100 yields a negative price.
                    decimal percentageCommercial = (decimal)(p1 + p2 + p3 + p4 + p5 + p6 + Convert.ToDouble(specialArrayRows[10]))/(100- (decimal)(commissionToUse+overToUse))*100;

                    // Commission is that percentage of the grossed-up price, 1000 / 100 * 5 = 50
                    // in the example.
                    decimal percentAmountCommercial = percentageCommercial / 100 * (decimal)commissionToUse;

                    oo = Convert.ToDouble(percentAmountCommercial);
                  
                    // What remains after commission and the cost-plus-profit sum is the override
                    // share: 1000 - 50 - 900 = 50.
                    ooo = ((double)percentageCommercial) - oo -(  p1 + p2 + p3 + p4 + p5 + p6 + Convert.ToDouble(specialArrayRows[10]));

                    specialArrayRows[8] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(oo.ToString());
                    // Tier 0 with profit 0 leaves the margin unchanged, unless the stock is
                    // special, in which case special_comm percent of it is removed.
                    ooo = returnProfitByPercentNoRound(ooo, 0,0);
                        specialArrayRows[9] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(ooo.ToString());
                    tempCommercial = tempCommercial +  Convert.ToDouble(specialArrayRows[10]);

                    // The total is the cost-plus-profit sum plus the margin and commission as
                    // parsed from their display strings. For a non-special stock in the example
                    // this rebuilds 900 + 50 + 50 = 1000; a special deduction makes the total
                    // smaller than the grossed-up figure.
                    double tempAmountCommercial = tempCommercial + Convert.ToDouble(specialArrayRows[9]) + Convert.ToDouble(specialArrayRows[8]);
                    double returnAmountCommercial = tempAmountCommercial;
                    specialArrayRows[1] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnAmountCommercial.ToString());
                    // Profit as a percentage of the total, 100 / 1000 * 100 = 10 in the example; a
                    // zero total gives infinity or NaN from double division rather than an
                    // exception.
                    specialArrayRows[11] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(specialArrayRows[10])) /Convert.ToDouble(specialArrayRows[1])*100).ToString());
                    specialArrayRows[12] = this.stock.id.ToString();
                    double amountz = this.stock.comm_price;
                    // The commercial total overwrites comm_price and is saved at once, before any
                    // residential row is computed.
                    this.stock.comm_price = (double)returnAmountCommercial;
                    RaldeVikCache.getCache().connect.save(this.stock);
                    specialArray.Add(specialArrayRows);

                }

                double overRideTo = 0;
                double commisionToUse = 0;

                // Each tier takes its profit, override and commission from the cached settings, or
                // from the stock's special fields when special is 1.
                if (i == 0)
                {
                    if (this.stock.special == 1)
                    {
                        rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.special_prof.ToString());
                        overRideTo = this.stock.special_over;
                        commisionToUse = this.stock.special_comm;
                    }
                    else { 
                    rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_zero.ToString());
                    overRideTo = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_zero;
                    commisionToUse = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_zero;
                    }

                }
                if (i == 1)
                {
                    if (this.stock.special == 1)
                    {
                        rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.special_prof.ToString());
                        overRideTo = this.stock.special_over;
                        commisionToUse = this.stock.special_comm;
                    }
                    else { 
                    rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_five.ToString());
                    overRideTo = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_five;
                    commisionToUse = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_five;
                    }
                }
                if (i == 2)
                {
                    if (this.stock.special == 1)
                    {
                        rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.special_prof.ToString());
                        overRideTo = this.stock.special_over;
                        commisionToUse = this.stock.special_comm;
                    }
                    else { 
                    rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_ten.ToString());
                    overRideTo = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_ten;
                    commisionToUse = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_ten;
                    }
                }
                if (i == 3)
                {
                    if (this.stock.special == 1)
                    {
                        rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.special_prof.ToString());
                        overRideTo = this.stock.special_over;
                        commisionToUse = this.stock.special_comm;
                    }
                    else
                    {
                        rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_fifteen.ToString());
                        overRideTo = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_fifteen;
                        commisionToUse = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_fifteen;
                    }

                    
                }
                // This applies the special values on every pass, so a special stock uses the same
                // profit, override and commission in all four rows. Because
                // returnProfitByPercentNoRound also deducts the same special_comm for tiers 0, 5,
                // 10 and 15, the four residential rows of a special stock carry identical figures
                // apart from the label.
                if (this.stock.special == 1)
                {
                    rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.special_prof.ToString());
                    overRideTo = this.stock.special_over;
                    commisionToUse = this.stock.special_comm;
                }

                double p1f = Convert.ToDouble(rows[2]);
                double p2f = Convert.ToDouble(rows[3]);
                double p3f = Convert.ToDouble(rows[4]);
                double p4f = Convert.ToDouble(rows[5]);
                double p5f = Convert.ToDouble(rows[6]);
                double p6f = Convert.ToDouble(rows[7]);

                double temp = p1f + p2f + p3f + p4f + p5f + p6f;
                // The profit of the 5, 10 and 15 percent tiers is added to profitNormal on the
                // cached wrapper; nothing here resets it, so the total grows with every call.
                if (i >= 1)
                {
                    RaldeVikCache.getCache().RaldeVikWrapper.profitNormal += Convert.ToDouble(rows[10]);
                }
                double amountToUse = p1f +  p2f + p3f + p4f + p5f + p6f + Convert.ToDouble(rows[10]);
                decimal overRideDividen = ((decimal)overRideTo / 100);

                // Same gross-up as the commercial row, using this tier's commission and override;
                // the divisor is zero when the two sum to 100.
                decimal percentage = (decimal)(p1f + p2f + p3f + p4f + p5f + p6f + Convert.ToDouble(rows[10])) / (100 - (decimal)(commisionToUse + overRideTo)) * 100;
                decimal percentAmount = percentage / 100 * (decimal)commisionToUse;
                double overRideToUse = Convert.ToDouble(percentAmount);
                double overRideToUseNoRound = ((double)percentage) - overRideToUse - (p1f + p2f + p3f + p4f + p5f + p6f + Convert.ToDouble(rows[10]));
                rows[8] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overRideToUse.ToString());

                // The current tier percent is passed on; the margin of a non-special stock comes
                // back unchanged, and every tier of a special stock takes the same deduction.
                overRideToUseNoRound = returnProfitByPercentNoRound(overRideToUseNoRound, tempPercent, 0);
                
                rows[9] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overRideToUseNoRound.ToString());
                temp = temp + Convert.ToDouble(rows[10]);

                double tempAmount = temp + Convert.ToDouble(rows[9]) + Convert.ToDouble(rows[8]);
                double returnAmount = tempAmount;
                rows[1] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnAmount.ToString());
                rows[11] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(rows[10])) / Convert.ToDouble(rows[1]) * 100).ToString());
                rows[12] = this.stock.id.ToString();

                // Each tier's total goes to its own price field, and the stock is saved after
                // every assignment, so with the commercial save one call saves the stock five
                // times.
                if (i == 0)
                {
                    this.stock.price_at_0 = (double)returnAmount;
                        RaldeVikCache.getCache().connect.save(this.stock);
                }
                else if (i == 1)
                {
                    this.stock.price_at_5 = (double)returnAmount;
                        RaldeVikCache.getCache().connect.save(this.stock);
                }else if (i == 2)
                {
                    this.stock.price_at_10 = (double)returnAmount;
                        RaldeVikCache.getCache().connect.save(this.stock);
                }else if (i == 3)
                {
                    this.stock.price_at_15 = (double)returnAmount;
                        RaldeVikCache.getCache().connect.save(this.stock);
                }




                rowsArray.Add(rows);
                tempPercent += 5;
            }
            // The commercial list is added first and the residential list second, and the result
            // is indexed in that order.
            al.Add(specialArray);
            al.Add(rowsArray);
            return al;
        }

        /// <summary>
        /// Same grid layout for a stock_as_is, with every rate read from that object rather than
        /// the cached settings and no special or brick-only special handling; totals are written
        /// onto the object, but no save is made in this method.
        /// </summary>
        public System.Collections.ArrayList returnObjectsWithNoRoundOrderWindow(stock_as_is stock)
        {
            // Clearing the field makes returnProfitByPercentNoRound return margins unchanged;
            // otherwise the special_comm of a special Stock priced earlier on this instance would
            // be applied to these rows.
            this.stock = null;
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            System.Collections.ArrayList specialArray = new System.Collections.ArrayList();
            System.Collections.ArrayList rowsArray = new System.Collections.ArrayList();
            int tempPercent = 0;
            for (int i = 0; i < 4; i++)
            {
                String[] rows = new String[13];
                String[] specialArrayRows = new String[13];

                rows[0] = tempPercent.ToString() + "%";
                rows[1] = "";
                rows[2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_labour.ToString());
                rows[3] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_brick.ToString());
                rows[4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_wastage_amount_in_rands.ToString());
                rows[5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_cartage.ToString());
                // Funds and construction come from the object as plain number strings, matching
                // the Stock version's layout.
                rows[6] = stock.funds.ToString();
                rows[7] = stock.construction.ToString();

                // The commercial row uses the object's commercial labour, cartage, funds,
                // construction, commercial_rands_per_m2, commercial_comm and over_ride_commercial.
                if (i == 0)
                {
                    specialArrayRows[0] = tempPercent.ToString() + "%";
                    specialArrayRows[1] = "";
                    specialArrayRows[2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.commercial_rands_labour.ToString());
                    specialArrayRows[3] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_brick.ToString());
                    specialArrayRows[4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_wastage_amount_in_rands.ToString());
                    specialArrayRows[5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.commercial_rands_cartage.ToString());
                    specialArrayRows[6] = stock.commercial_funds.ToString();
                    specialArrayRows[7] = stock.commercial_construction.ToString();

                    specialArrayRows[10] = stock.commercial_rands_per_m2.ToString();
                    specialArrayRows[11] = "";
                    specialArrayRows[12] = "";


                    double p1 = Convert.ToDouble(specialArrayRows[2]);
                    double p2 = Convert.ToDouble(specialArrayRows[3]);
                    double p3 = Convert.ToDouble(specialArrayRows[4]);
                    double p4 = Convert.ToDouble(specialArrayRows[5]);
                    double p5 = Convert.ToDouble(specialArrayRows[6]);
                    double p6 = Convert.ToDouble(specialArrayRows[7]);

                    double tempCommercial = p1 + p2 + p3 + p4 + p5 + p6;

                    double commissionToUse =  stock.commercial_comm;
                    double overToUse =  stock.over_ride_commercial;

                    double amountToUsePercentage = p1 + p2 + p3 + p4 + p5 + p6 + Convert.ToDouble(specialArrayRows[10]);
                    decimal overRideDividenCommercial = ((decimal)overToUse / 100);

                    decimal overRideToUseCommercial = 0;
                    double oo = 0;
                    double ooo = 0;
                    decimal overRideToUseNoRoundCommercial = 0;
                    // Same gross-up as the Stock version; commercial_comm plus
                    // over_ride_commercial equal to 100 throws DivideByZeroException.
                    decimal percentageCommercial = (decimal)(p1 + p2 + p3 + p4 + p5 + p6 + Convert.ToDouble(specialArrayRows[10])) / (100 - (decimal)(commissionToUse + overToUse)) * 100;

                    decimal percentAmountCommercial = percentageCommercial / 100 * (decimal)commissionToUse;

                    oo = Convert.ToDouble(percentAmountCommercial);

                    ooo = ((double)percentageCommercial) - oo - (p1 + p2 + p3 + p4 + p5 + p6 + Convert.ToDouble(specialArrayRows[10]));

                    specialArrayRows[8] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(oo.ToString());
                    ooo = returnProfitByPercentNoRound(ooo, 0,0);
                    specialArrayRows[9] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(ooo.ToString());
                    tempCommercial = tempCommercial + Convert.ToDouble(specialArrayRows[10]);

                    double tempAmountCommercial = tempCommercial + Convert.ToDouble(specialArrayRows[9]) + Convert.ToDouble(specialArrayRows[8]);
                    double returnAmountCommercial = tempAmountCommercial;
                    specialArrayRows[1] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnAmountCommercial.ToString());
                    specialArrayRows[11] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(specialArrayRows[10])) / Convert.ToDouble(specialArrayRows[1]) * 100).ToString());
                    specialArrayRows[12] = stock.id.ToString();
                    double amountz = stock.comm_price;
                    // comm_price is changed on the passed object only.
                    stock.comm_price = (double)returnAmountCommercial;
                    specialArray.Add(specialArrayRows);

                }

                double overRideTo = 0;
                double commisionToUse = 0;

                // Tier rates come from the object's residential_percent_*, over_ride_percent_* and
                // comm_percent_* fields for the matching pass.
                if (i == 0)
                {
                    rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.residential_percent_zero.ToString());
                    overRideTo = stock.over_ride_percent_zero;
                    commisionToUse = stock.comm_percent_zero;

                }
                if (i == 1)
                {
                    rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.residential_percent_five.ToString());
                    overRideTo = stock.over_ride_percent_five;
                    commisionToUse = stock.comm_percent_five;
                }
                if (i == 2)
                {
                    rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.residential_percent_ten.ToString());
                    overRideTo = stock.over_ride_percent_ten;
                    commisionToUse = stock.comm_percent_ten;
                }
                if (i == 3)
                {
                    rows[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.residential_percent_fifteen.ToString());
                    overRideTo = stock.over_ride_percent_fifteen;
                    commisionToUse = stock.comm_percent_fifteen;

                }


                double p1f = Convert.ToDouble(rows[2]);
                double p2f = Convert.ToDouble(rows[3]);
                double p3f = Convert.ToDouble(rows[4]);
                double p4f = Convert.ToDouble(rows[5]);
                double p5f = Convert.ToDouble(rows[6]);
                double p6f = Convert.ToDouble(rows[7]);

                double temp = p1f + p2f + p3f + p4f + p5f + p6f;
                // profitNormal on the cached wrapper grows here as well, by the profit of tiers 5,
                // 10 and 15.
                if (i >= 1)
                {
                    RaldeVikCache.getCache().RaldeVikWrapper.profitNormal += Convert.ToDouble(rows[10]);
                }
                double amountToUse = p1f + p2f + p3f + p4f + p5f + p6f + Convert.ToDouble(rows[10]);
                decimal overRideDividen = ((decimal)overRideTo / 100);

                decimal percentage = (decimal)(p1f + p2f + p3f + p4f + p5f + p6f + Convert.ToDouble(rows[10])) / (100 - (decimal)(commisionToUse + overRideTo)) * 100;
                decimal percentAmount = percentage / 100 * (decimal)commisionToUse;
                double overRideToUse = Convert.ToDouble(percentAmount);
                double overRideToUseNoRound = ((double)percentage) - overRideToUse - (p1f + p2f + p3f + p4f + p5f + p6f + Convert.ToDouble(rows[10]));
                rows[8] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overRideToUse.ToString());

                // With the stock field cleared, each tier's margin is returned as is.
                overRideToUseNoRound = returnProfitByPercentNoRound(overRideToUseNoRound, tempPercent, 0);

                rows[9] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overRideToUseNoRound.ToString());
                temp = temp + Convert.ToDouble(rows[10]);

                double tempAmount = temp + Convert.ToDouble(rows[9]) + Convert.ToDouble(rows[8]);
                double returnAmount = tempAmount;
                rows[1] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnAmount.ToString());
                rows[11] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(rows[10])) / Convert.ToDouble(rows[1]) * 100).ToString());
                rows[12] = stock.id.ToString();

                // Totals go into price_at_0, price_at_5, price_at_10 and price_at_15 on the passed
                // object.
                if (i == 0)
                {
                    stock.price_at_0 = (double)returnAmount;
                }
                else if (i == 1)
                {
                    stock.price_at_5 = (double)returnAmount;
                }
                else if (i == 2)
                {
                    stock.price_at_10 = (double)returnAmount;
                }
                else if (i == 3)
                {
                    stock.price_at_15 = (double)returnAmount;
                }




                rowsArray.Add(rows);
                tempPercent += 5;
            }
            al.Add(specialArray);
            al.Add(rowsArray);
            return al;
        }

        /// <summary>
        /// Looks up the stock's supplier wrapper in the cache. When the supplier_id is 1 it returns
        /// an empty list, skipping the calculation, the saves and the profitNormal update;
        /// otherwise it returns the two-list grid from returnObjectsWithNoRound.
        /// </summary>
        public System.Collections.ArrayList returnObjectsToGridForStock(Stock stock)
        {
            // The field is set even when the early return below is taken, so later calls to
            // returnProfitByPercentNoRound use this stock.
            this.stock = stock;
            SupplierWrapper wrapper = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[stock.supplier];
            // A null lookup result does not stop the calculation; only a found supplier whose id
            // is 1 does.
            if (wrapper != null)
            {
                if (wrapper.supplier.supplier_id == 1)
                {
                    return new System.Collections.ArrayList();
                }
            }



            System.Collections.ArrayList al = new System.Collections.ArrayList();

            al = returnObjectsWithNoRound(stock);
            return al;
        }

        /// <summary>
        /// Passes straight through to the order-window calculation, with no supplier check.
        /// </summary>
        public System.Collections.ArrayList returnObjectsToGridForStockOrderWindow(stock_as_is stock)
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();

            al = returnObjectsWithNoRoundOrderWindow(stock);
            return al;
        }
    }
}
