-- Example data for the example site (loaded after LanraVexGallery.sql).
INSERT INTO Categories (CategoryID, PortalID, Title, Description) VALUES (1, 0, 'Travel', 'Places we have been');
INSERT INTO Galleries (GalleryID, PortalID, CategoryID, Title, Description, DisplayOrder) VALUES
    (1, 0, 1, 'Alps', 'Mountains and a few videos', 1),
    (2, 0, 1, 'Coast', 'By the sea', 2),
    (3, 0, 1, 'Cities', 'Streets and squares', 3);
INSERT INTO Media (MediaID, PortalID, GalleryID, Title, Description, MediaType, Kind, ItemUrl, VimeoThumb, FileUrl, ImageDownload, Source, EmbedCode, ThumbFile, DisplayOrder, ViewRoles) VALUES
    (1, 0, 1, 'Summit', 'The summit at dawn', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/alps1.jpg', '/Portals/0/Gallery/Images/alps1-large.jpg', '', '', 'alps1.jpg', 1, ''),
    (2, 0, 1, 'Glacier', 'Blue ice', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/alps2.jpg', '', '', '', 'alps2.jpg', 2, ''),
    (3, 0, 1, 'Meadow', 'Flowers in June', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/alps3.jpg', '', '', '', 'alps3.jpg', 3, ''),
    (4, 0, 1, 'Lake', 'Still water', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/alps4.jpg', '', '', '', 'alps4.jpg', 4, ''),
    (5, 0, 1, 'Hut', 'Members only', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/alps5.jpg', '', '', '', 'alps5.jpg', 5, 'Registered Users'),
    (6, 0, 1, 'Ridge', 'The long way down', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/alps6.jpg', '', '', '', 'alps6.jpg', 6, ''),
    (7, 0, 1, 'Our climb', 'Our own video', 'movflv', 'y', '', '', '/Portals/0/Gallery/Videos/climb.mp4', '', '', '<video width="640" height="360"></video>', 'video.jpg', 7, ''),
    (8, 0, 1, 'Ski run', 'On YouTube', 'Web', 's', '', '', 'https://www.youtube.com/watch?v=aqz-KE-bpKQ', '', 'YOUTUBE', '', 'youtube.jpg', 8, ''),
    (9, 0, 1, 'Paragliding', 'On Vimeo', 'Web', 'y', '', '/Portals/0/Gallery/Images/vimeo.jpg', 'https://player.vimeo.com/video/76979871', '', 'VIMEO', '', 'vimeo.jpg', 9, ''),
    (10, 0, 1, 'Cowbells', 'On SoundCloud', 'Web', 'v', '', '', 'https://w.soundcloud.com/player/?url=https://api.soundcloud.com/tracks/293', '', 'SOUNDCLOUD', '', 'sound.jpg', 10, ''),
    (11, 0, 2, 'Harbour', 'Boats at rest', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/coast1.jpg', '', '', '', 'coast1.jpg', 1, ''),
    (12, 0, 2, 'Cliffs', 'White cliffs', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/coast2.jpg', '', '', '', 'coast2.jpg', 2, ''),
    (15, 0, 2, 'Surfing', 'Embedded video', 'Vid', 'y', '', '', '/Portals/0/Gallery/Videos/climb.mp4', '', '', '<iframe width="640" height="360" src="https://player.vimeo.com/video/76979871" frameborder="0"></iframe>', 'vimeo.jpg', 3, ''),
    (13, 0, 3, 'Old town', 'Narrow lanes', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/city1.jpg', '', '', '', 'city1.jpg', 1, ''),
    (14, 0, 3, 'Market', 'Saturday market', 'Img', 'p', '', '', '/Portals/0/Gallery/Images/city2.jpg', '', '', '', 'city2.jpg', 2, '');
INSERT INTO LocalizedText (ObjectType, ObjectID, Locale, Title, Description) VALUES
    ('C', 1, 'de-DE', 'Reisen', 'Orte, an denen wir waren'),
    ('G', 1, 'de-DE', 'Alpen', 'Berge und ein paar Videos'),
    ('G', 2, 'de-DE', 'Küste', ''),
    ('M', 1, 'de-DE', 'Gipfel', 'Der Gipfel im Morgengrauen'),
    ('M', 2, 'de-DE', 'Gletscher', '');
INSERT INTO UploadRoles (PortalID, ModuleID, RoleName) VALUES (0, 2, 'Uploaders');
INSERT INTO ApproveRoles (ModuleID, RoleName) VALUES (2, 'Approvers');
INSERT INTO BlogLinks (BlogLinkID, PortalID, ModuleID, QueryValue, GalleryID) VALUES (1, 0, 4, 'coast-trip', 2), (2, 0, 4, 'city-break', 3);
INSERT INTO UserRoles (UserID, Username, RoleName) VALUES
    (10, 'editor', 'Registered Users'), (10, 'editor', 'Uploaders'),
    (11, 'approver', 'Registered Users'), (11, 'approver', 'Approvers'),
    (12, 'admin', 'Registered Users'), (12, 'admin', 'Administrators');
INSERT INTO GalleryPortalSettings (PortalID, DisableSharingButtons) VALUES (0, 0);
