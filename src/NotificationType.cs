// What an action notification tells of.
public enum NotificationType
{
	Action
}
