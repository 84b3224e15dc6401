/*
 * Supplies the test server's data: one XML domain kept as a constant. Login writes that XML, or
 * XML a test passes in, to a new temporary file with Write and hands the path to
 * ModuleManager.Load, returning its result.
 */
using System;
using System.IO;
using TORTAVIA.NetView.Module;

namespace SixteenVideo.Tests
{
    /// <summary>The server stand-in's data for the tests: a small domain written to a temporary file.</summary>
    static class Data
    {
        /// <summary>
        /// The device tests find tree nodes by these names ("Encoder A", "Door contact", "Siren",
        /// "Lamp", "Root"), so renaming one breaks them. Encoder A's only DI is di1, do2 is the
        /// only DO given a state later on, and the tests expect East and Hidden, but not the West
        /// neighbour, to be offered as new neighbours.
        /// </summary>
        public const string Server = @"<Server port='9000' centerServer='cms' localLogin='false' controlContest='false'>
  <User id='u1' name='tester' roles='EnterpriseAdmin' />
  <Route domain='local' name='Local' path='local'>
    <Office id='o1' name='Root'>
      <Office id='o2' name='Station A'>
        <Encoder id='e1' name='Encoder A'>
          <Camera id='c1' name='Gate A' channel='1' control='true' permissions='View Control Query'><Preset id='p1' name='Door' /></Camera>
          <Camera id='c2' name='Hall A' channel='2' permissions='View' />
          <Camera id='c3' name='Yard A' channel='3' />
          <DI id='di1' name='Door contact' channel='1' />
          <DO id='do1' name='Siren' channel='1' />
          <DO id='do2' name='Lamp' channel='2' />
        </Encoder>
      </Office>
      <Office id='o3' name='Station B'>
        <Encoder id='e2' name='Encoder B'>
          <Camera id='c4' name='Gate B' channel='1' />
          <Camera id='c5' name='Hall B' channel='2' />
        </Encoder>
        <AnnunciatorReceiver id='ar1' name='Receiver'><AnnunciatorHost id='ah1' name='Host'><Annunciator id='an1' name='Smoke' /></AnnunciatorHost></AnnunciatorReceiver>
      </Office>
      <Office id='o4' name='Empty station' />
    </Office>
    <Category id='cat1' name='Gates'><Device ref='c1' /><Device ref='c4' /><Category id='cat2' name='Halls'><Device ref='c2' /><Device ref='c5' /></Category></Category>
    <Category id='cat3' name='No cameras' />
    <Route domain='east' name='East' cms='SubClient' path='local/east'>
      <Office id='east-o1' name='East office'><Encoder id='east-e1' name='East encoder'><Camera id='east-c1' name='East gate' channel='1' /></Encoder></Office>
    </Route>
    <Route domain='hidden' name='Hidden' path='local/hidden' />
    <Neighbor domain='west' name='West' cms='SubClient' path='west' />
  </Route>
</Server>";

        public static string Write(string xml)
        {
            // The Guid makes each call write its own file, so tests that log in separately never
            // read or overwrite one another's data.
            string file = Path.Combine(Path.GetTempPath(), "sixteenvideo-server-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, xml);
            return file;
        }

        /// <summary>Logs in to a server with that data (the test data by default).</summary>
        public static ModuleManager Login(string xml = Server)
        {
            // The default argument is the Server constant, so a plain Login() always loads the
            // data above.
            return ModuleManager.Load(Write(xml));
        }
    }
}
