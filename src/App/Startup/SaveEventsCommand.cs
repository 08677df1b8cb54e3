/*
 * Prepares saving at startup: it logs, reads task data, loads the savegame, then registers a long
 * list of event names with SaveDataManager. Every registration comes after the load and happens
 * whether or not the load succeeded.
 */
using UnityEngine;

using App.Definitions;
using Strings;

namespace App.Startup {
    public class SaveEventsCommand : StartupTask {

        public override void Execute() {
            // This line is logged before any data is read, so it appears even if a later step
            // throws.
            NELogger.Log(StringTable.StringAt1877());

            // Read in data for tasks
            TaskManager.Instance.LoadTaskData();

            // Load in savegame
            if(SaveDataManager.Instance.Load()){
                // Load's boolean result only decides whether this line is logged. A false result
                // does not stop the registrations below.
                NELogger.Log(StringTable.StringAt1878());
            }

            // GameEvent.END_GAME is the only event here that is not fetched from StringTable.
            SaveDataManager.Instance.RegisterSaveEvent(GameEvent.END_GAME);

            // Each call below passes one StringTable entry. The indexes are grouped by blank lines
            // but are not in numeric order, so every event must be listed here by hand.
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1573());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1577());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt635());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt637());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt633());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1578());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1579());
            // StringAt1064 is also the text of the closing MenuItem in ExtrasMenuCommand.
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1064());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1587());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1588());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1879());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1880());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt867());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1586());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1589());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1594());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1595());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1596());

            // From here the entries come in pairs of consecutive indexes, from 1597 and 1598 up to
            // 1639 and 1640.
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1597());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1598());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1599());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1600());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1601());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1602());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1603());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1604());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1605());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1606());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1607());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1608());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1609());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1610());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1611());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1612());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1613());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1614());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1615());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1616());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1617());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1618());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1619());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1620());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1621());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1622());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1623());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1624());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1625());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1626());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1627());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1628());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1629());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1630());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1631());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1632());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1633());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1634());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1635());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1636());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1637());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1638());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1639());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1640());

            // After 1640 the order jumps: 1650 to 1656, then 1642 to 1646, then 1659 to 1671.
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1650());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1651());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1652());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1653());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1654());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1655());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1656());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1642());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1643());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1644());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1645());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1646());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1659());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1660());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1661());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1662());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1663());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1664());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1665());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1666());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1667());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1668());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1669());
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1670());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1671());
            // StringAt1649 is paired with StringAt1671 despite the numeric gap between them.
            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1649());

            SaveDataManager.Instance.RegisterSaveEvent(StringTable.StringAt1673());
        }
    }
}
