/// <summary>
/// The same walker on a second route: Phalidestiiii turns AgentTraffic off and this one on, on the
/// same Human.
/// </summary>
public class AgentTrafic2 : AgentTraffic {
}
