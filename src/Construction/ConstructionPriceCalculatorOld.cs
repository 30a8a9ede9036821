/*
 * Builds price breakdowns for a stock item at four levels (0, 5, 10 and 15 percent), plus one
 * commercial breakdown at 0 percent, as rows of strings. Each row sums labour, brick, wastage,
 * cartage, funds and construction, then adds a profit figure. It then adds an override and a
 * commission, each taken as a percentage of the running total and reduced by
 * returnProfitByPercentNoRound for the row's level. The stock field links the builders to that
 * method: a stock whose special flag is 1 makes special_comm replace the RaldeVikCache profit
 * rates. The Qservice.Stock builder writes the totals back and saves the stock, while the
 * stock_as_is builder only sets them on the object.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RaldeVik.Cache;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;

namespace RaldeVik.Construction
{
    class ConstructionPriceCalculatorOld
    {
        /// <summary>
        /// Set by returnObjectsWithNoRound and reset to null by
        /// returnObjectsWithNoRoundOrderWindow. It stays as left after those calls return, so a
        /// later direct call to returnProfitByPercentNoRound still follows that stock's special
        /// flag.
        /// </summary>
        private Qservice.Stock stock = null;

        public double returnSellingPrice() 
        {
            double answer = 0;
           
            return answer;
        }

        /// <summary>
        /// Returns commisionToUse percent of a, rounded to two decimals with midpoints moved away
        /// from zero; a = 1000 and commisionToUse = 12.5 give 125.
        /// </summary>
        public double returnCommission(double a, double commisionToUse) 
        {
            double answer = 0;
            double multi = (a / 100) * commisionToUse;
            answer = Math.Round(multi,2,MidpointRounding.AwayFromZero);
            return answer;
        }

        /// <summary>
        /// Same percentage without rounding: a = 333 and commisionToUse = 3.3 give about 10.989
        /// here, where returnCommission gives 10.99.
        /// </summary>
        public double returnCommissionNoRound(double a, double commisionToUse)
        {
            double answer = 0;
            double multi = (a / 100) * commisionToUse;
            answer = multi;
            return answer;
        }

        /// <summary>
        /// Percent 0 returns a as given, unrounded. For 5, 10 or 15, profit is taken off, then
        /// comm_percent_five, _ten or _fifteen percent of the remainder is deducted, and the result
        /// is rounded before profit is added back. Any other percent only rounds a. Example: a =
        /// 1100, profit = 100, percent = 10, comm_percent_ten = 20 gives 1000 - 200 = 800, plus 100
        /// = 900.
        /// </summary>
        public double returnProfitByPercent(double a, double percent, double profit)
        {
            double answer = 0;
            double equalsTo = 0;
            if (percent == 0)
            {
                answer = a;
                return answer;
            }
            else
            {
                a = a - profit;
                if (percent == 5)
                {
                    double five = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_five;
                    a = a - five;
                }
                if (percent == 10)
                {
                    double ten = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_ten;
                    a = a - ten;
                }
                if (percent == 15)
                {
                    double fifteen = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_fifteen;
                    a = a - fifteen;
                }

                answer = answer + profit;
                // Rounding happens before profit is restored, so profit itself never passes
                // through Math.Round here.
                answer = Math.Round(a, 2, MidpointRounding.AwayFromZero);
                answer = answer + profit;
                return answer;
            }
        }

        /// <summary>
        /// Unrounded counterpart that also reads the stock field. For 5, 10 and 15, a set stock
        /// with special equal to 1 uses special_comm in place of the cached rate. A null or
        /// non-special stock uses the cached rate. Any other percent makes no deduction. Example: a
        /// = 200, profit = 0, percent = 0 with a special stock and special_comm = 10 gives 200 - 20
        /// = 180.
        /// </summary>
        public double returnProfitByPercentNoRound(double a, double percent, double profit)
        {
            double answer = 0;
            double equalsTo = 0;
            if (percent == 0)
            {
                // At percent 0 only a special stock is reduced; otherwise a comes back unchanged,
                // which is where this method can differ from the rounding version.
                if (stock != null)
                {
                    if (stock.special == 1)
                    {
                        if (stock.special == 1)
                        {
                            a = a - profit;
                            double ten = (a / 100) * stock.special_comm;
                            a = a - ten;
                            answer = answer + profit;
                            answer = a;
                            answer = answer + profit;
                            return answer;
                        }
                    }
                }
                answer = a;
                return answer;
            }
            else
            {
                // As in returnProfitByPercent, only the part above profit is reduced and profit is
                // added back at the end.
                a = a - profit;
                if (percent == 5)
                {
                    if (stock != null)
                    {
                        if (stock.special == 1)
                        {
                            double five = (a / 100) * stock.special_comm;
                            a = a - five;
                        }
                        else
                        {
                            double five = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_five;
                            a = a - five;
                        }
                    }
                    else
                    {
                        double five = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_five;
                        a = a - five;
                    }
                }
                if (percent == 10)
                {
                    if (stock != null)
                    {
                        if (stock.special == 1)
                        {
                            double ten = (a / 100) * stock.special_comm;
                            a = a - ten;
                        }
                        else
                        {
                            double ten = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_ten;
                            a = a - ten;
                        }
                    }
                    else
                    {
                        double ten = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_ten;
                        a = a - ten;
                    }
                }
                if (percent == 15)
                {
                    if (stock != null)
                    {
                        if (stock.special == 1)
                        {
                            double fifteen = (a / 100) * stock.special_comm;
                            a = a - fifteen;
                        }
                        else
                        {
                            double fifteen = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_fifteen;
                            a = a - fifteen;
                        }
                    }
                    else
                    {
                        double fifteen = (a / 100) * RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_fifteen;
                        a = a - fifteen;
                    }
                }

                answer = answer + profit;
                answer = a;
                answer = answer + profit;
                return answer;
            }
        }

        /// <summary>
        /// Returns percent percent of a, rounded to two decimals away from zero; a = 640 and
        /// percent = 2.5 give 16.
        /// </summary>
        public double returnOveride(double a, double percent, int overRideToUse)
        {
            double answer = 0;
            double equalsTo = 0;
            double multi = (a / 100) * percent;
            answer = Math.Round(multi, 2, MidpointRounding.AwayFromZero);
            return answer;
        }

        /// <summary>
        /// The row builders use this unrounded form, so each override keeps full precision until
        /// returnPriceInRands formats it.
        /// </summary>
        public double returnOverideNoRound(double a, double percent, int overRideToUse)
        {
            double answer = 0;
            double equalsTo = 0;
            double multi = (a / 100) * percent;
            answer = multi;
            return answer;
        }

        /// <summary>
        /// The outer list holds two ArrayLists. The first gets one string[13] for the commercial
        /// row at 0 percent; the second gets one per level 0, 5, 10, 15. Slots: 0 level label, 1
        /// total, 2 labour, 3 brick, 4 wastage, 5 cartage, 6 funds, 7 construction, 8 commission, 9
        /// override, 10 profit figure, 11 slot 10 as a percentage of slot 1, 12 stock id. The stock
        /// is saved five times: once with comm_price, then once per level with price_at_0, _5, _10
        /// or _15.
        /// </summary>
        public ArrayList returnObjectsWithNoRound(Qservice.Stock stock)
        {
            // Must be set before the returnProfitByPercentNoRound calls below, since they read it
            // to decide whether special_comm applies.
            this.stock = stock;
            ArrayList stockOptionsReturn = new ArrayList();
            ArrayList ordinaryStockOptions = new ArrayList();
            ArrayList specialStockOptions = new ArrayList();

            int index = 0;
            // index advances by 5 each pass, giving 0, 5, 10 and 15; it labels the row and is the
            // percent passed to returnProfitByPercentNoRound.
            for (int i = 0; i < 4; i++)
            {
                string[] arr = new string[13];
                string[] arrOrdinary = new string[13];

                arr[0] = index.ToString() + "%";
                arr[1] = "";
                arr[2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_labour.ToString());
                // When brick_only_special is 1, the special brick price and special wastage
                // replace the normal amounts in both residential and commercial rows.
                arr[3] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.brick_only_special==1? stock.brick_special_price.ToString():stock.rands_brick.ToString());
                arr[4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.brick_only_special == 1 ? stock.brick_special_wastage.ToString() : stock.rands_wastage_amount_in_rands.ToString());
                arr[5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_cartage.ToString());
                arr[6] = RaldeVikCache.getCache().RaldeVikWrapper.profit.funds.ToString();
                arr[7] = stock.special == 1 ? stock.special_cons.ToString() : RaldeVikCache.getCache().RaldeVikWrapper.profit.construction.ToString();
                #region Ordinary Calc
                // The commercial row is built only on the first pass, so it always uses level 0.
                if (i == 0)
                {
                    arrOrdinary[0] = index.ToString() + "%";
                    arrOrdinary[1] = "";
                    arrOrdinary[2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.commercial_rands_labour.ToString());
                    arrOrdinary[3] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.brick_only_special == 1 ? stock.brick_special_price.ToString() : stock.rands_brick.ToString());
                    arrOrdinary[4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.brick_only_special == 1 ? stock.brick_special_wastage.ToString() : stock.rands_wastage_amount_in_rands.ToString());
                    arrOrdinary[5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.commercial_rands_cartage.ToString());
                    arrOrdinary[6] = RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_funds.ToString();
                    arrOrdinary[7] = stock.special == 1 ? stock.special_cons.ToString() : RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_construction.ToString();
                    arrOrdinary[10] = stock.special == 1 ? stock.special_prof.ToString() : RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_rands_per_m2.ToString();
                    double tempTotal = (Convert.ToDouble(arrOrdinary[2]) + Convert.ToDouble(arrOrdinary[3]) + Convert.ToDouble(arrOrdinary[4]) + Convert.ToDouble(arrOrdinary[5]) + Convert.ToDouble(arrOrdinary[6]) + Convert.ToDouble(arrOrdinary[7]));
                    // The override is a percentage of base cost plus profit, then reduced at level
                    // 0. That leaves it unchanged for a non-special stock, while a special stock
                    // still loses special_comm percent.
                    double overRideOrdinary = returnOverideNoRound((tempTotal + Convert.ToDouble(arrOrdinary[10])),stock.special == 1 ? stock.special_over : RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_commercial, 0);
                    overRideOrdinary = returnProfitByPercentNoRound(overRideOrdinary, index, 0);
                    arrOrdinary[9] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overRideOrdinary.ToString());
                    // Commission is charged on base cost, override and profit, using the
                    // unformatted override rather than the string in slot 9.
                    double commissionOrdinary = returnCommissionNoRound(tempTotal + overRideOrdinary + +Convert.ToDouble(arrOrdinary[10]), stock.special == 1 ? stock.special_comm : RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_comm);
                    commissionOrdinary = returnProfitByPercentNoRound(commissionOrdinary, index, 0);
                    arrOrdinary[8] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(commissionOrdinary.ToString());
                    tempTotal = tempTotal + Convert.ToDouble(arrOrdinary[10]);
                    double totalOrdinary = tempTotal + Convert.ToDouble(arrOrdinary[9]) + Convert.ToDouble(arrOrdinary[8]);
                    double totalNoRoundOrdinary = totalOrdinary;
                    arrOrdinary[1] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalNoRoundOrdinary.ToString());

                    // A zero total makes this double division give NaN or infinity instead of
                    // throwing.
                    arrOrdinary[11] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(arrOrdinary[10]) / Convert.ToDouble(arrOrdinary[1])) * 100).ToString());
                    arrOrdinary[12] = this.stock.id.ToString();
                    double tempComm = stock.comm_price;
                    // The commercial total is stored as comm_price and saved at once, before the
                    // residential total for the same pass exists.
                    stock.comm_price = (double)totalNoRoundOrdinary;

                    RaldeVikCache.getCache().connect.save(this.stock);
                    ordinaryStockOptions.Add(arrOrdinary);
                }
                #endregion

                double over_ride = 0;
                double commision = 0;
                #region Original Calc
                // Each pass takes its profit figure, override rate and commission rate from the
                // RaldeVikCache values for its level. A special stock uses special_prof,
                // special_over and special_comm at every level.
                if (i == 0)
                {
                    if (stock.special == 1)
                    {
                        arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.special_prof.ToString());
                        over_ride = stock.special_over;
                        commision = stock.special_comm;
                    }
                    else
                    {
                        arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_zero.ToString());
                        over_ride = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_zero;
                        commision = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_zero;

                    }

                }
                if (i == 1)
                {
                    if (stock.special == 1)
                    {
                        arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.special_prof.ToString());
                        over_ride = stock.special_over;
                        commision = stock.special_comm;
                    }
                    else
                    {
                        arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_five.ToString());
                        over_ride = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_five;
                        commision = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_five;
                    }

                }
                if (i == 2)
                {
                    if (stock.special == 1)
                    {
                        arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.special_prof.ToString());
                        over_ride = stock.special_over;
                        commision = stock.special_comm;
                    }
                    else
                    {
                        arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_ten.ToString());
                        over_ride = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_ten;
                        commision = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_ten;
                    }

                }
                if (i == 3)
                {
                    if (stock.special == 1)
                    {
                        arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.special_prof.ToString());
                        over_ride = stock.special_over;
                        commision = stock.special_comm;
                    }
                    else
                    {
                        arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_fifteen.ToString());
                        over_ride = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_fifteen;
                        commision = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_fifteen;
                    }

                }
                if (stock.special == 1)
                {
                    arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.special_prof.ToString());
                    over_ride = stock.special_over;
                    commision = stock.special_comm;
                }
                #region

                // Worked example, taking formatted strings at face value, for a non-special stock
                // on pass i = 1. Say slots 2 to 7 sum to 500, profit is 100, and
                // over_ride_percent_five and comm_percent_five are both 10. Override = 600 / 100 *
                // 10 = 60, reduced to 54. Commission = 654 / 100 * 10 = 65.4, reduced to 58.86.
                // Total = 712.86, and slot 11 is about 14.03.
                double total = (Convert.ToDouble(arr[2]) + Convert.ToDouble(arr[3]) + Convert.ToDouble(arr[4]) + Convert.ToDouble(arr[5]) + Convert.ToDouble(arr[6]) + Convert.ToDouble(arr[7]));

                double overRide = returnOverideNoRound((total + Convert.ToDouble(arr[10])), over_ride, 0);
                // The level reduction uses comm_percent_* (or special_comm), not the override rate
                // that produced the amount.
                overRide = returnProfitByPercentNoRound(overRide, index, 0);
                arr[9] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overRide.ToString());
                double commission = returnCommissionNoRound(total + overRide + +Convert.ToDouble(arr[10]), commision);
                commission = returnProfitByPercentNoRound(commission, index, 0);
                arr[8] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(commission.ToString());
                total = total + Convert.ToDouble(arr[10]);
                total = total + Convert.ToDouble(arr[9]) + Convert.ToDouble(arr[8]);
                #endregion
                double totalNoRound = total;
                arr[1] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalNoRound.ToString());
                arr[11] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(arr[10]) / Convert.ToDouble(arr[1])) * 100).ToString());

                arr[12] = this.stock.id.ToString();
                // Pass 0 saves the stock a second time, now with price_at_0, after the comm_price
                // save above.
                if (i == 0)
                {
                    stock.price_at_0 = (double)totalNoRound;

                    RaldeVikCache.getCache().connect.save(this.stock);
                }
                else if (i == 1)
                {
                    stock.price_at_5 = (double)totalNoRound;

                    RaldeVikCache.getCache().connect.save(this.stock);
                }
                else if (i == 2)
                {
                    stock.price_at_10 = (double)totalNoRound;

                    RaldeVikCache.getCache().connect.save(this.stock);
                }
                else if (i == 3)
                {
                    stock.price_at_15 = (double)totalNoRound;

                    RaldeVikCache.getCache().connect.save(this.stock);
                }
                #endregion

                // Residential rows go in level order, so positions 0 to 3 of the second list hold
                // 0, 5, 10 and 15 percent.
                specialStockOptions.Add(arr);
                index += 5;
            }
            stockOptionsReturn.Add(ordinaryStockOptions);
            stockOptionsReturn.Add(specialStockOptions);

            return stockOptionsReturn;
        }

        /// <summary>
        /// Same row layout and arithmetic for a stock_as_is record, but funds, construction, profit
        /// figures and rates come from the record itself, with no special or brick_only_special
        /// handling. Nothing is saved: comm_price and price_at_* are set on the passed object only.
        /// </summary>
        public ArrayList returnObjectsWithNoRoundOrderWindow(Qservice.stock_as_is stock)
        {
            // With the field null, returnProfitByPercentNoRound uses only the RaldeVikCache
            // comm_percent_* rates, so level reductions still come from there rather than from the
            // record.
            this.stock = null;
            ArrayList stockOptionsReturn = new ArrayList();
            ArrayList ordinaryStockOptions = new ArrayList();
            ArrayList specialStockOptions = new ArrayList();

            int index = 0;
            for (int i = 0; i < 4; i++)
            {
                string[] arr = new string[13];
                string[] arrOrdinary = new string[13];

                arr[0] = index.ToString() + "%";
                arr[1] = "";
                arr[2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_labour.ToString());
                arr[3] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_brick.ToString());
                arr[4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_wastage_amount_in_rands.ToString());
                arr[5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_cartage.ToString());

                // Slots 6 and 7 here, and slots 6, 7 and 10 of the commercial row, use plain
                // ToString rather than returnPriceInRands.
                arr[6] = (stock.funds).ToString();
                arr[7] = (stock.construction).ToString();
                #region Ordinary Calc
                if (i == 0)
                {
                    arrOrdinary[0] = index.ToString() + "%";
                    arrOrdinary[1] = "";
                    arrOrdinary[2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.commercial_rands_labour.ToString());
                    arrOrdinary[3] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_brick.ToString());
                    arrOrdinary[4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_wastage_amount_in_rands.ToString());
                    arrOrdinary[5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.commercial_rands_cartage.ToString());
                    arrOrdinary[6] = stock.commercial_funds.ToString();
                    arrOrdinary[7] = stock.commercial_construction.ToString();
                    arrOrdinary[10] = (stock.commercial_rands_per_m2).ToString();
                    double tempTotal = (Convert.ToDouble(arrOrdinary[2]) + Convert.ToDouble(arrOrdinary[3]) + Convert.ToDouble(arrOrdinary[4]) + Convert.ToDouble(arrOrdinary[5]) + Convert.ToDouble(arrOrdinary[6]) + Convert.ToDouble(arrOrdinary[7]));
                    double overRideOrdinary = returnOverideNoRound((tempTotal + Convert.ToDouble(arrOrdinary[10])), stock.over_ride_commercial, 0);
                    overRideOrdinary = returnProfitByPercentNoRound(overRideOrdinary, index, 0);
                    arrOrdinary[9] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overRideOrdinary.ToString());
                    double commissionOrdinary = returnCommissionNoRound(tempTotal + overRideOrdinary + +Convert.ToDouble(arrOrdinary[10]), stock.commercial_comm);
                    commissionOrdinary = returnProfitByPercentNoRound(commissionOrdinary, index, 0);
                    arrOrdinary[8] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(commissionOrdinary.ToString());
                    tempTotal = tempTotal + Convert.ToDouble(arrOrdinary[10]);
                    double totalOrdinary = tempTotal + Convert.ToDouble(arrOrdinary[9]) + Convert.ToDouble(arrOrdinary[8]);
                    double totalNoRoundOrdinary = totalOrdinary;
                    arrOrdinary[1] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalNoRoundOrdinary.ToString());

                    arrOrdinary[11] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(arrOrdinary[10]) / Convert.ToDouble(arrOrdinary[1])) * 100).ToString());
                    arrOrdinary[12] = stock.id.ToString();
                    double tempComm = stock.comm_price;
                    // Only the in-memory record changes; no save follows.
                    stock.comm_price = (double)totalNoRoundOrdinary;

                    ordinaryStockOptions.Add(arrOrdinary);
                }
                #endregion

                double over_ride = 0;
                double commision = 0;
                #region Original Calc
                // Level rates come from the record's own residential_percent_*,
                // over_ride_percent_* and comm_percent_* fields.
                if (i == 0)
                {
                    arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((stock.residential_percent_zero).ToString());
                    over_ride = stock.over_ride_percent_zero;
                    commision = stock.comm_percent_zero;
                }
                if (i == 1)
                {
                    arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((stock.residential_percent_five).ToString());
                    over_ride = stock.over_ride_percent_five;
                    commision = stock.comm_percent_five;
                }
                if (i == 2)
                {
                    arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((stock.residential_percent_ten).ToString());
                    over_ride = stock.over_ride_percent_ten;
                    commision = stock.comm_percent_ten;
                }
                if (i == 3)
                {
                    arr[10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((stock.residential_percent_fifteen).ToString());
                    over_ride = stock.over_ride_percent_fifteen;
                    commision = stock.comm_percent_fifteen;
                }
                #region

                double total = (Convert.ToDouble(arr[2]) + Convert.ToDouble(arr[3]) + Convert.ToDouble(arr[4]) + Convert.ToDouble(arr[5]) + Convert.ToDouble(arr[6]) + Convert.ToDouble(arr[7]));

                double overRide = returnOverideNoRound((total + Convert.ToDouble(arr[10])), over_ride, 0);
                overRide = returnProfitByPercentNoRound(overRide, index, 0);
                arr[9] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overRide.ToString());
                double commission = returnCommissionNoRound(total + overRide + +Convert.ToDouble(arr[10]), commision);
                commission = returnProfitByPercentNoRound(commission, index, 0);
                arr[8] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(commission.ToString());
                total = total + Convert.ToDouble(arr[10]);
                total = total + Convert.ToDouble(arr[9]) + Convert.ToDouble(arr[8]);
                #endregion
                double totalNoRound = total;
                arr[1] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalNoRound.ToString());

                arr[11] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(arr[10]) / Convert.ToDouble(arr[1])) * 100).ToString());

                arr[12] = stock.id.ToString();
                if (i == 0)
                {
                    stock.price_at_0 = (double)totalNoRound;

                }
                else if (i == 1)
                {
                    stock.price_at_5 = (double)totalNoRound;
                }
                else if (i == 2)
                {
                    stock.price_at_10 = (double)totalNoRound;
                }
                else if (i == 3)
                {
                    stock.price_at_15 = (double)totalNoRound;
                }
                #endregion

                specialStockOptions.Add(arr);
                index += 5;
            }
            stockOptionsReturn.Add(ordinaryStockOptions);
            stockOptionsReturn.Add(specialStockOptions);

            return stockOptionsReturn;
        }

        /// <summary>
        /// Sets the field and delegates, so the stock is updated and saved as
        /// returnObjectsWithNoRound does.
        /// </summary>
        public ArrayList returnObjectsToGridForStock(Qservice.Stock stock)
        {
            this.stock = stock;
            ArrayList stockOptionsReturn = new ArrayList();
            stockOptionsReturn = returnObjectsWithNoRound(stock);
            return stockOptionsReturn;
        }

        /// <summary>
        /// Delegates to the order-window builder, which leaves the stock field null afterwards.
        /// </summary>
        public ArrayList returnObjectsToGridForStockOrderWindow(Qservice.stock_as_is stock)
        {
            ArrayList stockOptionsReturn = new ArrayList();
            stockOptionsReturn = returnObjectsWithNoRoundOrderWindow(stock);
            return stockOptionsReturn;
        }
    }
}
