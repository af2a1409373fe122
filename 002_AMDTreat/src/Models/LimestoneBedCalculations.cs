/*
 * Holds the pure static formulas for sizing a limestone bed inside a lined pond and pricing it;
 * none of the methods keeps state. Callers chain the results. Bed volume comes from retention
 * time, acidity loading, alkalinity generation, an entered quantity or entered dimensions. Bottom
 * length and width then feed liner, geotextile and excavation sizes, and the double-valued
 * quantities are turned into decimal costs and summed into capital, annual and recapitalization
 * totals. Many methods return 0 when a factor is zero, which also keeps them from dividing by
 * zero; the plain sums and the geometry formulas have no such guard.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace AMDTreat.Models
{
    public static class LimestoneBedCalculations
    {
        /// <summary>
        /// Converts a volume to a weight as volume * (density / 2000) * 27. For example, volume 10
        /// and density 100 give 10 * 0.05 * 27 = 13.5. CalcLimestoneVolumeBasedOnLimestoneEntered
        /// applies the same factors in reverse.
        /// </summary>
        public static double CalcMaterialWeight(double materialVolume, double materialDensity)
        {
            if (materialVolume == 0 || materialDensity == 0)
            {
                return 0;
            }

            return materialVolume * (materialDensity / 2000) * 27;
        }

        /// <summary>
        /// Widens a bottom dimension by slope * depth on each side of the sloped wall. For example,
        /// 20 with depth 3 and slope 2 gives 20 + 12 = 32.
        /// </summary>
        public static double CalcTopDimension(double dimension, double depth, double slope)
        {
            return dimension + 2 * slope * depth;
        }

        public static double CalcLayerTopArea(double layerTopLength, double layerTopWidth)
        {
            if (layerTopLength == 0 || layerTopWidth == 0)
            {
                return 0;
            }

            return layerTopLength * layerTopWidth;
        }

        /// <summary>
        /// Averages the bottom and top areas and multiplies by depth / 27. Only the product of
        /// length and width is used, so passing them in either order, as
        /// CalcLimestoneVolumeBasedOnDimensionsEntered does, gives the same result. Example: a 10
        /// by 20 bottom with depth 3 and slope 2 has a 22 by 32 top (704). The average (704 + 200)
        /// / 2 = 452, and 452 * 3 / 27 = 50.22.
        /// </summary>
        public static double CalcLayerVolume(double bottomLength, double bottomWidth, double depth, double slope)
        {
            if (depth == 0)
            {
                return 0;
            }

            double layerTopLength = CalcTopDimension(bottomLength, depth, slope);

            return ((CalcTopDimension(bottomWidth, depth, slope) * layerTopLength + bottomWidth * bottomLength) / 2) * (depth / 27);
        }

        /// <summary>
        /// Takes the void space as a percent. For example, 40 gives (1 - 0.4) * 165.43 = 99.258.
        /// </summary>
        public static double CalcBulkDensity(double voidSpace)
        {
            return (1 - voidSpace / 100) * 165.43;
        }

        /// <summary>
        /// Multiplies retention time by flow and a fixed factor.
        /// CalcFreeStandingWaterLayerRetentionTime and CalcLimestoneLayerRetentionTime divide by
        /// the same factor to go back from a volume to a time.
        /// </summary>
        public static double CalcWaterVolumeBasedOnRetentionTime(double retentionTime, double designFlow)
        {
            if (retentionTime == 0 || designFlow == 0)
            {
                return 0;
            }

            return retentionTime * designFlow * 0.29706867485090865;
        }

        /// <summary>
        /// Scales the water volume up by the void fraction, because water fills only the voids
        /// between stones. For example, 100 at 40 percent voids gives 100 / 0.4 = 250.
        /// </summary>
        public static double CalcLimestoneVolumeBasedOnRetentionTime(double waterVolume, double voidSpace)
        {
            if (waterVolume == 0 || voidSpace == 0)
            {
                return 0;
            }

            return waterVolume / (voidSpace / 100);
        }

        /// <summary>
        /// Purity and efficiency are percents and divide the result. Lower purity or efficiency
        /// therefore raises the loading: at 80 and 50 percent the load is 1 / 0.4 = 2.5 times the
        /// figure it would be at 100 percent each.
        /// </summary>
        public static double CalcAcidityLoadingBasedOnBureauOfMines(double designFlow, double netAcidity, double neutralizationPeriod, double limestonePurity, double limestoneEfficiency)
        {
            if (designFlow == 0 || netAcidity == 0 || neutralizationPeriod == 0 || limestoneEfficiency == 0 || limestonePurity == 0)
            {
                return 0;
            }

            return designFlow * netAcidity * 0.002189 * (neutralizationPeriod / ((limestonePurity / 100) * (limestoneEfficiency / 100)));
        }

        public static double CalcLimestoneVolumeBasedOnBureauOfMines(double acidLoading, double limestoneBulkDensity)
        {
            if (acidLoading == 0 || limestoneBulkDensity == 0)
            {
                return 0;
            }

            // The literal 4000d makes the ratio floating point; with two integer operands, 4000 /
            // 54 would truncate to 74.
            return acidLoading / limestoneBulkDensity * (4000d / 54);
        }

        /// <summary>
        /// Plain sum with no zero guard, so either term may be 0.
        /// </summary>
        public static double CalcTotalLimestoneWeightBasedOnBureauOfMines(double limestoneWeightBasedOnRetentionTime, double acidityLoading)
        {
            return limestoneWeightBasedOnRetentionTime + acidityLoading;
        }

        public static double CalcTotalLimestoneVolumeBasedOnBureauOfMines(double limestoneVolumeBasedOnRetentionTime, double limestoneVolumeBasedOnBureauOfMines)
        {
            return limestoneVolumeBasedOnRetentionTime + limestoneVolumeBasedOnBureauOfMines;
        }

        /// <summary>
        /// Returns 0 when either input is zero; otherwise the rate grows linearly with both flow
        /// and net acidity.
        /// </summary>
        public static double CalcAcidityRateBasedOnAlkalinityGeneration(double designFlow, double netAcidity)
        {
            if (designFlow == 0 || netAcidity == 0)
            {
                return 0;
            }

            return designFlow * 3.785412 * netAcidity * 1440 / 1000;
        }

        /// <summary>
        /// Divides the acidity rate by the per-area generation rate and scales by 1.196, so
        /// doubling the acidity rate doubles the area.
        /// </summary>
        public static double CalcSurfaceAreaTopOfLimestoneBasedOnAlkalinityGeneration(double acidityRate, double alklinityGenerationRate)
        {
            if (acidityRate == 0 || alklinityGenerationRate == 0)
            {
                return 0;
            }

            return acidityRate / alklinityGenerationRate * 1.196;
        }

        /// <summary>
        /// Simple mean; for example, upstream 4 and downstream 2 give 3.
        /// </summary>
        public static double CalcLimestoneDepthAverage(double limestoneDepthUpstream, double limestoneDepthDownstream)
        {
            return (limestoneDepthUpstream + limestoneDepthDownstream) / 2;
        }

        /// <summary>
        /// Solves for the bottom length L whose top face has surfaceArea * 9 as its area. With b =
        /// 2 * slope * depth and r the ratio, the top is (L + b) by (L / r + b). Expanding gives
        /// L²/r + (b/r + b)L + b² - 9 * area = 0, which is the a, c, d quadratic below. Example:
        /// area 100, depth 0, ratio 1 give L² = 900, so L = 30.
        /// </summary>
        public static double CalcLimestoneLayerBottomLengthBasedOnAlkalinityGeneration(double surfaceArea, double limestoneDepth, double pondInsideSlope, double bottomLengthToWidthRatio)
        {
            if (bottomLengthToWidthRatio == 0)
            {
                return 0;
            }

            double b = 2 * pondInsideSlope * limestoneDepth;
            double a = 1 / bottomLengthToWidthRatio;
            double c = b / bottomLengthToWidthRatio + b;
            double d = Math.Pow(b, 2) - surfaceArea * 9;
            double xPositive = (-c + Math.Sqrt(Math.Pow(c, 2) - 4 * a * d)) / (2 * a);
            double xNegative = (-c - Math.Sqrt(Math.Pow(c, 2) - 4 * a * d)) / (2 * a);

            if (xPositive > 0)
            {
                return xPositive;
            }
            else
            { 
                return xNegative;
            }
        }

        /// <summary>
        /// Rebuilds the frustum from its bottom length: the width is the length over the ratio, and
        /// each top side grows by 2 * slope * depth. It then averages the bottom and top areas
        /// times depth / 27, like CalcLayerVolume. CalcLimestoneLayerBottomLength is the inverse of
        /// this formula.
        /// </summary>
        public static double CalcLimestoneVolumeBasedOnAlkalinityGeneration(double limestoneLayerBottomLength, double limestoneDepth, double pondInsideSlope, double bottomLengthToWidthRatio)
        {
            if (limestoneDepth == 0)
            {
                return 0;
            }

            double limestoneLayerBottomWidth = limestoneLayerBottomLength / bottomLengthToWidthRatio;
            double limestoneLayerTopLength = limestoneLayerBottomLength + 2 * pondInsideSlope * limestoneDepth;
            double limestoneLayerTopWidth = limestoneLayerBottomWidth + 2 * pondInsideSlope * limestoneDepth;

            return ((limestoneLayerBottomLength * limestoneLayerBottomWidth) + (limestoneLayerTopLength * limestoneLayerTopWidth))/2 * (limestoneDepth / 27);
        }

        /// <summary>
        /// Inverse of CalcMaterialWeight: quantity * 2000 / (density * 27). For example, 13.5 at
        /// density 100 gives 10.
        /// </summary>
        public static double CalcLimestoneVolumeBasedOnLimestoneEntered(double limestoneQuantity, double limestoneBulkDensity)
        {
            if (limestoneQuantity == 0 || limestoneBulkDensity == 0)
            {
                return 0;
            }

            return limestoneQuantity * (2000 / (limestoneBulkDensity * 27));
        }

        /// <summary>
        /// Strips the wall slope over the full pond depth (freeboard, free water and limestone)
        /// from each side of the freeboard top. For example, top 60 with depths 1, 2 and 3 and
        /// slope 2 gives 60 - 24 = 36.
        /// </summary>
        public static double CalcLimestoneBottomDimensionBasedOnDimensionsEntered(double freeboardTopDimension, double freeboardDepth, double freeStandingWaterDepth, double limestoneDepth, double pondInsideSlope)
        {
            return freeboardTopDimension - 2 * pondInsideSlope * (freeboardDepth + freeStandingWaterDepth + limestoneDepth);
        }

        /// <summary>
        /// For example, a freeboard top width of 50 gives (50 - 10) / 4 = 10.
        /// </summary>
        public static double CalcMaxPondDepth(double freeboardTopWidth)
        {
            return (freeboardTopWidth - 10) / 4;
        }

        public static double CalcPondDepth(double freeboardDepth, double freeStandingWaterDepth, double limestoneDepth)
        {
            return freeboardDepth + freeStandingWaterDepth + limestoneDepth;
        }

        /// <summary>
        /// Derives the limestone bottom from the freeboard top over the whole pond depth. It then
        /// takes the volume over the limestone depth alone, so only the lowest layer is counted.
        /// </summary>
        public static double CalcLimestoneVolumeBasedOnDimensionsEntered(double freeboardTopLength, double freeboardTopWidth, double freeboardDepth, double freeStandingWaterDepth, double limestoneDepth, double pondInsideSlope)
        {
            double limestoneBottomWidth = CalcLimestoneBottomDimensionBasedOnDimensionsEntered(freeboardTopWidth, freeboardDepth, freeStandingWaterDepth, limestoneDepth, pondInsideSlope);
            double limestoneBottomLength = CalcLimestoneBottomDimensionBasedOnDimensionsEntered(freeboardTopLength, freeboardDepth, freeStandingWaterDepth, limestoneDepth, pondInsideSlope);

            return CalcLayerVolume(limestoneBottomWidth, limestoneBottomLength, limestoneDepth, pondInsideSlope);
        }

        /// <summary>
        /// Returns 0 when either side is zero, which CalcLimestoneLayerBottomLength and
        /// CalcLimestoneLayerBottomWidth also treat as their zero-ratio case.
        /// </summary>
        public static double CalcBottomLayerLengthToWidthRatioBasedOnDimensionsEntered(double bottomLayerLength, double bottomLayerWidth)
        {
            if (bottomLayerLength == 0 || bottomLayerWidth == 0)
            { 
                return 0;
            }

            return bottomLayerLength / bottomLayerWidth;
        }

        /// <summary>
        /// Solves V * 27 = d * (L*W + (L + 2sd)(W + 2sd)) / 2 for L, with W = L / r, s the slope
        /// and d the depth. Expanding gives (d/r)L² + (s d² + s d²/r)L + 2s²d³ - 27V = 0, matching
        /// a, b and c. Example: V = 100, d = 3, s = 0, r = 1 give 3L² = 2700, so L = 30.
        /// </summary>
        public static double CalcLimestoneLayerBottomLength(double limestoneVolume, double limestoneDepth, double pondInsideSlope, double bottomLengthToWidthRatio)
        {
            if (bottomLengthToWidthRatio == 0)
            {
                return 0;
            }

            double a = limestoneDepth / bottomLengthToWidthRatio;
            double b = pondInsideSlope * Math.Pow(limestoneDepth, 2) + ( pondInsideSlope * Math.Pow(limestoneDepth, 2) / bottomLengthToWidthRatio);
            double c = 2 * Math.Pow(pondInsideSlope, 2) * Math.Pow(limestoneDepth, 3) - (limestoneVolume * 27);
            double xPositive = (-b + Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);
            double xNegative = (-b - Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);

            if (xPositive > 0)
            {
                return xPositive;
            }
            else
            {
                return xNegative;
            }
        }

        /// <summary>
        /// For example, length 30 with ratio 1.5 gives a width of 20.
        /// </summary>
        public static double CalcLimestoneLayerBottomWidth(double limestoneLayerBottomLength, double bottomLengthToWidthRatio)
        {
            if (limestoneLayerBottomLength == 0 || bottomLengthToWidthRatio == 0)
            { 
                return 0;
            }

            return limestoneLayerBottomLength / bottomLengthToWidthRatio;
        }

        /// <summary>
        /// Each header pipe runs across the bottom width, so the total is quantity times width; for
        /// example, 4 pipes over 20 give 80.
        /// </summary>
        public static double CalcHeaderPipeLengthTotal(double headerPipeQuantity, double limestoneBottomWidth)
        {
            if (headerPipeQuantity == 0 || limestoneBottomWidth == 0)
            {
                return 0;
            }

            return headerPipeQuantity * limestoneBottomWidth;
        }

        /// <summary>
        /// Returns a fractional count; for example, 80 over segments of 20 gives 4, and 90 gives
        /// 4.5.
        /// </summary>
        public static double CalcHeaderPipeSegmentQuantity(double headerPipeSegmentLength, double headerPipeLengthTotal)
        {
            if (headerPipeLengthTotal == 0 || headerPipeSegmentLength == 0)
            { 
                return 0;
            }

            return headerPipeLengthTotal / headerPipeSegmentLength;
        }

        public static double CalcHeaderPipeCouplerQuantity(double headerPipeSegmentLength, double headerPipeLengthTotal)
        {
            // For example, a total length of 100 and a segment length of 20 give Ceiling(5) - 2 =
            // 3. A zero length returns 0, as in the segment quantity above.
            if (headerPipeLengthTotal == 0 || headerPipeSegmentLength == 0)
            {
                return 0;
            }

            return Math.Ceiling(headerPipeLengthTotal / headerPipeSegmentLength) - 2;
        }

        // The liner slope length takes into account the inclination of the slope; this slope length will always be greater than the limestone depth or freeboard depth
        public static double CalcLinerSlopeLength(double limestoneDepth, double freeStandingWaterDepth, double freeboardDepth, double pondInsideSlope)
        {
            // The wall rises through every layer, so the liner slope spans the full pond depth.
            double slopeHeight = limestoneDepth + freeStandingWaterDepth + freeboardDepth;

            // Pythagoras with vertical rise h and horizontal run slope * h. For example, h = 3 and
            // slope 2 give sqrt(9 + 36) = 6.71.
            return Math.Sqrt(Math.Pow(slopeHeight, 2) + Math.Pow(pondInsideSlope * slopeHeight, 2));
        }

        /// <summary>
        /// Each pair of opposite walls is treated as trapezoids whose combined area is (top +
        /// bottom) * slope length; the bottom area is then added and the sum divided by 9. A fixed
        /// 2 is added to the slope length for the anchor. Apart from that anchor this matches
        /// CalcClayLinerArea, and it is identical to CalcGeosyntheticClayLinerArea.
        /// </summary>
        public static double CalcSyntheticLinerArea(double limestoneLayerBottomLength, double limestoneLayerBottomWidth, double freeboardLayerTopLength, double freeboardLayerTopWidth, double linerSlopeLength)
        {
            double linerAnchorDistance = 2;

            return (((freeboardLayerTopLength + limestoneLayerBottomLength) * (linerSlopeLength + linerAnchorDistance))
                + ((freeboardLayerTopWidth + limestoneLayerBottomWidth) * (linerSlopeLength + linerAnchorDistance))
                + (limestoneLayerBottomWidth * limestoneLayerBottomLength)) / 9;
        }

        /// <summary>
        /// Same wall-plus-bottom sum as the synthetic liner, but without the anchor distance.
        /// </summary>
        public static double CalcClayLinerArea(double limestoneLayerBottomLength, double limestoneLayerBottomWidth, double freeboardLayerTopLength, double freeboardLayerTopWidth, double linerSlopeLength)
        {
            return (((freeboardLayerTopLength + limestoneLayerBottomLength) * linerSlopeLength) + ((freeboardLayerTopWidth + limestoneLayerBottomWidth) * linerSlopeLength) + (limestoneLayerBottomWidth * limestoneLayerBottomLength)) / 9;
        }

        /// <summary>
        /// Area times thickness / 3; for example, area 300 and thickness 2 give 200.
        /// </summary>
        public static double CalcClayLinerVolume(double clayLinerArea, double clayThickness)
        {
            if (clayLinerArea == 0 || clayThickness == 0)
            { 
                return 0;
            }

            return clayLinerArea * (clayThickness / 3);
        }

        /// <summary>
        /// Same formula and anchor distance as CalcSyntheticLinerArea.
        /// </summary>
        public static double CalcGeosyntheticClayLinerArea(double limestoneLayerBottomLength, double limestoneLayerBottomWidth, double freeboardLayerTopLength, double freeboardLayerTopWidth, double linerSlopeLength)
        {
            double linerAnchorDistance = 2;

            return (((freeboardLayerTopLength + limestoneLayerBottomLength) * (linerSlopeLength + linerAnchorDistance))
                + ((freeboardLayerTopWidth + limestoneLayerBottomWidth) * (linerSlopeLength + linerAnchorDistance))
                + (limestoneLayerBottomWidth * limestoneLayerBottomLength)) / 9;
        }

        /// <summary>
        /// Area times cover depth / 3, like the clay liner volume.
        /// </summary>
        public static double CalcGeosyntheticClayLinerVolume(double geosyntheticClayerLinerArea, double geosyntheticSoilCover)
        {
            if (geosyntheticClayerLinerArea == 0 || geosyntheticSoilCover == 0)
            {
                return 0;
            }

            return geosyntheticClayerLinerArea * (geosyntheticSoilCover / 3);
        }

        /// <summary>
        /// Like CalcLinerSlopeLength, but over the limestone depth only, because the geotextile
        /// covers just that layer.
        /// </summary>
        public static double CalcNonWovenGeotextileSlopeLength(double limestoneDepth, double pondInsideSlope)
        {
            return Math.Sqrt(Math.Pow(limestoneDepth, 2) + Math.Pow(pondInsideSlope * limestoneDepth, 2));
        }

        /// <summary>
        /// Wall trapezoids plus the bottom, divided by 9, as for the liners. It uses the limestone
        /// layer's own top and bottom rather than the freeboard top, and has no anchor distance.
        /// </summary>
        public static double CalcNonWovenGeotextileArea(double limestoneLayerTopLength, double limestoneLayerBottomLength, double limestoneLayerTopWidth, double limestoneLayerBottomWidth, double nonWovenGeotextileSlopeLength)
        {
            return (((limestoneLayerTopLength + limestoneLayerBottomLength) * nonWovenGeotextileSlopeLength) + ((limestoneLayerTopWidth + limestoneLayerBottomWidth) * nonWovenGeotextileSlopeLength) + (limestoneLayerBottomWidth * limestoneLayerBottomLength))/9;
        }

        /// <summary>
        /// Plain sum; the three volumes must be in the same unit for the total to mean anything.
        /// </summary>
        public static double CalcExcavationVolume(double limestoneVolume, double freeStandingWaterVolume, double linerVolume)
        {
            return limestoneVolume + freeStandingWaterVolume + linerVolume;
        }

        /// <summary>
        /// Pads each side with a fixed setback of 8 plus a fixed slope of 3 over the freeboard
        /// depth, then divides by 43560. Example: 100 by 50 with depth 2 gives (50 + 16 + 12) *
        /// (100 + 16 + 12) = 9984, and 9984 / 43560 = 0.229.
        /// </summary>
        public static double CalcClearAndGrubArea(double freeboardTopLength, double freeboardTopWidth, double freeboardDepth)
        {
            double setBack = 8;
            double slope = 3;

            return ((freeboardTopWidth + (2 * setBack) + (2 * slope * freeboardDepth)) * (freeboardTopLength + (2 * setBack) + (2 * slope * freeboardDepth))) / 43560;
        }

        public static double CalcFreeStandingWaterLayerRetentionTime(double freeStandingWaterVolume, double designFlow)
        {
            if (freeStandingWaterVolume == 0 || designFlow == 0)
            {
                return 0;
            }

            return freeStandingWaterVolume / (designFlow * 0.29706867485090865);
        }

        /// <summary>
        /// Porosity is a percent, so only that share of the bed volume holds water. The fixed
        /// factor is the one CalcWaterVolumeBasedOnRetentionTime multiplies by.
        /// </summary>
        public static double CalcLimestoneLayerRetentionTime(double limestoneVolume, double porosityLimestoneLayer, double designFlow)
        {
            if (limestoneVolume == 0 || porosityLimestoneLayer == 0 || designFlow == 0)
            {
                return 0;
            }

            return limestoneVolume * (porosityLimestoneLayer / 100) / (designFlow * 0.29706867485090865);
        }

        /// <summary>
        /// The cost methods cast a double to decimal before multiplying. That cast throws
        /// OverflowException for NaN, infinity or values outside the decimal range, for example a
        /// NaN root from the bottom-length solvers.
        /// </summary>
        public static decimal CalcExcavationCost(double excavationVolume, decimal excavationUnitCost)
        {
            if (excavationVolume == 0 || excavationUnitCost == 0)
            {
                return 0;
            }

            return (decimal)excavationVolume * excavationUnitCost;
        }

        public static decimal CalcLimestoneMaterialCost(double limestoneWeight, decimal limestoneUnitCost)
        {
            if (limestoneWeight == 0 || limestoneUnitCost == 0)
            {
                return 0;
            }

            return (decimal)limestoneWeight * limestoneUnitCost;
        }

        public static decimal CalcLimestonePlacementCost(double limestoneVolume, decimal limestonePlacementUnitCost)
        {
            if (limestoneVolume == 0 || limestonePlacementUnitCost == 0)
            {
                return 0;
            }

            return (decimal)limestoneVolume * limestonePlacementUnitCost;
        }

        public static decimal CalcValveCost(double valveQuantity, decimal valveUnitCost)
        {
            if (valveQuantity == 0 || valveUnitCost == 0)
            {
                return 0;
            }

            return (decimal)valveQuantity * valveUnitCost;
        }

        /// <summary>
        /// Length times unit cost, with 0 when either is zero.
        /// </summary>
        public static decimal CalcInOutPipeCost(double InOutPipeLength, decimal InOutPipeUnitCost)
        {
            if (InOutPipeLength == 0 || InOutPipeUnitCost == 0)
            {
                return 0;
            }

            return (decimal)InOutPipeLength * InOutPipeUnitCost;
        }

        public static decimal CalcHeaderPipeCost(double headerPipeLengthTotal, decimal headerPipeUnitCost)
        {
            if (headerPipeLengthTotal == 0 || headerPipeUnitCost == 0)
            {
                return 0;
            }

            return (decimal)headerPipeLengthTotal * headerPipeUnitCost;
        }

        /// <summary>
        /// Takes the coupler count from CalcHeaderPipeCouplerQuantity, which can be fractional-free
        /// but negative when fewer than two segments are needed.
        /// </summary>
        public static decimal CalcHeaderPipeCouplerCost(double headerPipeCouplerQuantity, decimal headerCouplerUnitCost)
        {
            if (headerPipeCouplerQuantity == 0 || headerCouplerUnitCost == 0)
            {
                return 0;
            }

            return (decimal)headerPipeCouplerQuantity * headerCouplerUnitCost;
        }

        /// <summary>
        /// Prices one tee per header pipe, so it takes the pipe quantity rather than the length.
        /// </summary>
        public static decimal CalcTeeConnectorCost(double headerPipeQuantity, decimal teeConnectorUnitCost)
        {
            if (headerPipeQuantity == 0 || teeConnectorUnitCost == 0)
            {
                return 0;
            }

            return (decimal)headerPipeQuantity * teeConnectorUnitCost;
        }

        /// <summary>
        /// Adds material costs to labor, where each labor term is length / install rate * labor
        /// rate. There is no zero guard, so an install rate of 0 yields infinity (or NaN for zero
        /// length), and the decimal cast throws.
        /// </summary>
        public static decimal CalcAmdtreatPipeCost(decimal inOutPipeCost, decimal headerPipeCost, decimal headerPipeCouplerCost, decimal teeConnectorCost, double inOutPipeLength, double headerPipeLengthTotal, double inOutPipeInstallRate, double headerPipeInstallRate, decimal laborRate)
        {
            return inOutPipeCost + headerPipeCost + headerPipeCouplerCost + teeConnectorCost + (decimal)(inOutPipeLength / inOutPipeInstallRate) * laborRate + (decimal)(headerPipeLengthTotal / headerPipeInstallRate) * laborRate;
        }

        /// <summary>
        /// Three independent length-times-price lines; a zero length simply adds 0.
        /// </summary>
        public static decimal CalcCustomPipeCost(double customPipeLength1, decimal customPipeUnitCost1, double customPipeLength2, decimal customPipeUnitCost2, double customPipeLength3, decimal customPipeUnitCost3)
        {
            return ((decimal)customPipeLength1 * customPipeUnitCost1) + ((decimal)customPipeLength2 * customPipeUnitCost2) + ((decimal)customPipeLength3 * customPipeUnitCost3);
        }

        public static decimal CalcClayLinerCost(double clayLinerVolume, decimal clayLinerUnitCost)
        {
            if (clayLinerVolume == 0 || clayLinerUnitCost == 0)
            {
                return 0;
            }

            return (decimal)clayLinerVolume * clayLinerUnitCost;
        }

        public static decimal CalcSyntheticLinerCost(double syntheticLinerArea, decimal syntheticLinerUnitCost)
        {
            if (syntheticLinerArea == 0 || syntheticLinerUnitCost == 0)
            {
                return 0;
            }

            return (decimal)syntheticLinerArea * syntheticLinerUnitCost;
        }

        public static decimal CalcGeosyntheticClayLinerCost(double geosyntheticClayLinerArea, decimal geosyntheticClayLinerUnitCost)
        {
            if (geosyntheticClayLinerArea == 0 || geosyntheticClayLinerUnitCost == 0)
            {
                return 0;
            }

            return (decimal)geosyntheticClayLinerArea * geosyntheticClayLinerUnitCost;
        }

        public static decimal CalcGeosyntheticClayLinerCoverCost(double geosyntheticClayLinerVolume, decimal geosyntheticClayLinerCoverUnitCost)
        {
            if (geosyntheticClayLinerVolume == 0 || geosyntheticClayLinerCoverUnitCost == 0)
            {
                return 0;
            }

            return (decimal)geosyntheticClayLinerVolume * geosyntheticClayLinerCoverUnitCost;
        }

        public static decimal CalcNonWovenGeotextileCost(double nonWovenGeotextileArea, decimal nonWovenGeotextileUnitCost)
        {
            if (nonWovenGeotextileArea == 0 || nonWovenGeotextileUnitCost == 0)
            {
                return 0;
            }

            return (decimal)nonWovenGeotextileArea * nonWovenGeotextileUnitCost;
        }

        /// <summary>
        /// The valve cost arrives already priced; each other item is quantity times unit cost.
        /// </summary>
        public static decimal CalcOtherItemsCost(decimal valveCost, double intakeQuantity, decimal intakeUnitCost, double flowDistributionQuantity, decimal flowDistributionUnitCost, double waterLevelControlQuantity, decimal waterLevelControlUnitCost, double outletProtectionQuantity, decimal outletProtectionUnitCost)
        {
            return valveCost + ((decimal)intakeQuantity * intakeUnitCost) + ((decimal)flowDistributionQuantity * flowDistributionUnitCost) + ((decimal)waterLevelControlQuantity * waterLevelControlUnitCost) + ((decimal)outletProtectionQuantity * outletProtectionUnitCost);
        }

        public static decimal CalcCapitalCostTotal(decimal limestoneMaterialCost, decimal limestonePlacementCost, decimal excavationCost, decimal linerCost, decimal pipeCost, decimal appurtenanceCost)
        {
            return limestoneMaterialCost + limestonePlacementCost + excavationCost + linerCost + pipeCost + appurtenanceCost;
        }

        /// <summary>
        /// The multiplier is a percent of capital; for example, 10000 at 5 gives 500.
        /// </summary>
        public static decimal CalcAnnualCost(double annualCostMultiplier, decimal capitalCostTotal)
        {
            if (capitalCostTotal == 0 || annualCostMultiplier == 0)
            {
                return 0;
            }

            return capitalCostTotal * (decimal)(annualCostMultiplier / 100);
        }

        /// <summary>
        /// Counts whole replacements within the period, inflates the cost to each replacement year,
        /// applies the replaced share, then discounts back to present value. Example: period 20 and
        /// life 8 give Floor(2.5) = 2 replacements, at years 8 and 16. When the life exceeds the
        /// period the count is 0, the arrays are empty and the sum is 0.
        /// </summary>
        public static decimal CalcRecapitalizationCost(double calculationPeriod, double netRateOfReturn, double inflationRate, double lifeCycleOfMaterial, decimal materialTotalCost, double percentReplacement)
        {
            if (calculationPeriod == 0 || lifeCycleOfMaterial == 0)
            {
                return 0;
            }

            int recapTimes = (int)Math.Floor(calculationPeriod / lifeCycleOfMaterial);
            decimal[] futureCost = new decimal[recapTimes];
            decimal[] presentCost = new decimal[recapTimes];
            double time = 0;

            for (int i = 0; i < recapTimes; i++)
            {
                // Replacements fall at the end of each life cycle, so the first is at year
                // lifeCycleOfMaterial, not year 0.
                time = (i + 1) * lifeCycleOfMaterial;
                futureCost[i] = materialTotalCost * (decimal)Math.Pow(1 + inflationRate / 100, time);
                presentCost[i] = futureCost[i] * (decimal)(percentReplacement / 100) * (decimal)Math.Pow(1 + netRateOfReturn / 100, -1 * time);
            }

            return presentCost.Sum();
        }

        /// <summary>
        /// Limestone is replaced together with its placement, so both costs form the base for its
        /// recapitalization.
        /// </summary>
        public static decimal CalcRecapitalizationCostMaterialTotalCostLimestone(decimal limestoneMaterialCost, decimal limestonePlacementCost)
        {
            return limestoneMaterialCost + limestonePlacementCost;
        }

        public static decimal CalcRecapitalizationCostTotal(decimal recapitalizationCostLimestone, decimal recapitalizationCostLiner, decimal recapitalizationCostPipe, decimal recapitalizationCostOtherItems, decimal recapitalizationCostAnnual)
        {
            return recapitalizationCostLimestone + recapitalizationCostLiner + recapitalizationCostPipe + recapitalizationCostOtherItems + recapitalizationCostAnnual;
        }
    }
}
