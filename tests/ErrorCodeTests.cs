/*
 * Checks that each server and central-model error getter returns its fixed code even when passed
 * null, so none of them may depend on the exception's contents. It also checks that one native
 * exception block can go through both the server destroy and the central-model release.
 */
using RevitAPINative;
using Xunit;

public unsafe class ErrorCodeTests
{
    [Fact]
    public void ServerAndCentralModelExceptionsReportTheirCodes()
    {
        Assert.Equal(Err.RevitServerError, Module1.GetRevitServerErrorCode(null));
        Assert.Equal(Err.RevitServerCommunicationError, Module1.GetCommunicationErrorCode(null));
        Assert.Equal(Err.RevitServerLowDiskSpace, Module1.GetLowDiskSpaceErrorCode(null));
        Assert.Equal(Err.RevitServerUnauthorized, Module1.GetUnauthorizedErrorCode(null));
        Assert.Equal(Err.RevitServerUnauthenticatedUser, Module1.GetUnauthenticatedErrorCode(null));
        Assert.Equal(Err.RevitServerCollaborationNotAvailable, Module1.GetCollaborationUnavailableErrorCode(null));
        Assert.Equal(Err.RevitServerModelAlreadyExists, Module1.GetModelExistsErrorCode(null));
        // Three getters are compared against raw Err values cast from integers rather than against
        // named members.
        Assert.Equal((Err)160, Module1.GetRevitServerModelNameBreaksConventionError(null));
        // The corrupted-server-model code only has to match the generic central-model code,
        // whatever that code is.
        Assert.Equal(Module1.GetCentralModelErrorCode(null), Module1.GetServerModelCorruptedErrorCode(null));
        Assert.Equal((Err)58, Module1.GetCentralFileCommunicationErrorCode(null));
        Assert.Equal((Err)144, Module1.GetCentralModelAlreadyExistsErrorCode(null));

        // The same block is destroyed as a server exception and then released as a central-model
        // exception through a pointer cast.
        var exception = (RevitServerNativeException*)Native.Object();
        Module1.DestroyRevitServerException(exception);
        Module1.ReleaseCentralModel((CentralModelException*)exception);
    }
}
