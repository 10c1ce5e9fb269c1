// Stands in for the sequence host, which is not part of this repo: like its .NET adapter, it calls a
// public static method of TransistorCharacterization by name with the values given and prints the out value.
using System;
using System.Globalization;
using NationalInstruments.TestStand.Examples.TransistorCharacterizationSimulation;

var method = typeof(TransistorCharacterization).GetMethod(args[0]);
var parameters = method.GetParameters();
var values = new object[parameters.Length];
for (int i = 1; i < args.Length; i++)
    values[i - 1] = Convert.ChangeType(args[i], parameters[i - 1].ParameterType, CultureInfo.InvariantCulture);
method.Invoke(null, values);
Console.WriteLine(Convert.ToString(values[^1], CultureInfo.InvariantCulture));
