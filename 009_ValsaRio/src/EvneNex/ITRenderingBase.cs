/*
 * Declares ITRenderingBase, an empty public class with no members, state or behaviour.
 */
using System.IO.Ports;
using System.Windows.Forms;

using System.ServiceModel;
using System.Security.Cryptography;
using System.Speech.Recognition;

using NorsaTec;
using EvneNex.Barcodes;
using EvneNex.ContinuousForms;
using EvneNex.Interfaces.IO;
using EvneNex.Interfaces.Printing;
using EvneNex.Keypads;
using EvneNex.PromptLayout;

namespace EvneNex
{
	public class ITRenderingBase
	{
	}
}
