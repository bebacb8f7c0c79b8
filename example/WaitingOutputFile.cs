/*
 * Prints RipUtils.WaitingOutputFile's result for the path and integer limit passed as the two
 * arguments.
 */
#:project ../src/RipProcess.csproj
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.ServerCluster.Rip.PrintManager;

var ripUtils = new RipUtils(new SystemFile(), new SystemStopWatch(), new SystemThread());
Console.WriteLine(ripUtils.WaitingOutputFile(args[0], int.Parse(args[1])));
