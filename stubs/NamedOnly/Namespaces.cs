// Stand-in for three outside SDKs whose namespaces the scripts name and never use:
// Yodo1's game SDK and an advertisements SDK (adInitialize), and the Appbase API (GameController).
namespace Yodo1.GameSDK { }
namespace Advertisements { }
namespace API.Appbase { }
