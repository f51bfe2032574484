/*
 * Creates the shared Random first, then runs main with the process arguments.
 */
using System;

namespace Bootstrap {
  internal static class Startup {
    internal static Random Generator;

    public static void Start() {
      Generator = new Random();
      Gen_Champagne_Tree.main(Environment.GetCommandLineArgs());
    }
  }
}
