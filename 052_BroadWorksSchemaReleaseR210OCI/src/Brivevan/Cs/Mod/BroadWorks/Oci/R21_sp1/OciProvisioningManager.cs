/*
 * Binds the base OCI connection class to the R21 schema's OCIMessage type; it only passes the
 * constructor arguments through.
 */
using System.Text;
using Brivevan.Cs.Mod.BroadWorks;
using Brivevan.Cs.Mod.BroadWorks.Oci;
using BroadWorksSchema.Release.R21_0.OCI;

namespace Brivevan.Cs.Mod.BroadWorks.Oci.R21_sp1
{
  public class OciProvisioningManager : BaseOciProvisioningInterface<OCIMessage>
  {
    public OciProvisioningManager(string address, int port, string userId, Encoding encoding, bool monitorConnection)
      : base(address, port, userId, encoding, monitorConnection)
    {}
  }
}
