/*
 * Looks up a car in a cars sheet by data ID. It remembers the last match so that a repeated lookup
 * of the same ID skips the scan.
 */
using System;

        
public static class CarsExtensionMethods
{
    public static DCars lastCar = null;
    private static string lastCarDataID = string.Empty;

    public static DCars GetCar(this DataTypes.SheetCars cars, string dataID)
    {
        // The cache is keyed only by ID, not by sheet.
        if(lastCarDataID.Equals(dataID)){
            return lastCar;
        }

        for (int i = 0; i < cars.Length; i++)
        {
            if (cars[i].DataID == dataID)
            {
                lastCar = cars[i];
                lastCarDataID = dataID;
                return cars[i];
            }
        }
        return null;
    }
}
