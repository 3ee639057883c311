<%@ Control Language="C#" AutoEventWireup="true" Inherits="LanraVex.Modules.LanraVexGallery.DesktopModules_LanraVexGallery_Controls_LightboxCaptionSlideControl" %>
<style type="text/css">
<%= FixedResponsiveClass %>
<%= FixedResponsiveNestedClass %>
.LBCaption<%= ModuleNBR %> .tablegallery td { width: <%= percentWidth %>%; }
.LBCaption<%= ModuleNBR %> .nestedgalleryimage { width: <%= NGThumbWidthPercent %>%; max-width: <%= nestedmaxwidth %>px; }
<% if (myappSettings.FixedResponsiveLayoutTypeSelect != "responsive") { %>.LBCaption<%= ModuleNBR %> { max-width: <%= maxwidth %>px; }<% } %>
</style>
<asp:Literal ID="ltOpenImage" runat="server" />
<asp:UpdatePanel ID="upTableGallery" runat="server" OnUnload="UpdatePanel_Unload">
<ContentTemplate>
<asp:UpdateProgress ID="upLighbox" runat="server" AssociatedUpdatePanelID="upTableGallery">
    <ProgressTemplate><div class="<%= PreloaderClass %>"></div></ProgressTemplate>
</asp:UpdateProgress>
<asp:Panel ID="pnlTableGallery" runat="server">
<div id="LightBoxGallery" runat="server" class="LightBoxGallery">
<div class="<%= CssClass %> LBCaption<%= ModuleNBR %>" data-lightbox-title="<%= showLightboxTitle.ToString().ToLower() %>"
    data-download-text="<%= OpenLinkText %>" data-tooltips="<%= ShowToolTips.ToString().ToLower() %>"
    data-tooltip-position="<%= myappSettings.TooltipPosition %>" data-tooltip-theme="<%= myappSettings.TooltipTheme %>"
    data-tooltip-speed="<%= myappSettings.ShowEffectDuration %>" data-caption-speed="<%= AnimSpeed %>" data-jquery="<%= jQuery %>">
    <asp:HiddenField ID="hfNestedOpen" runat="server" />
    <asp:Panel ID="pnlBreadCrumb" runat="server" CssClass="breadcrumb">
        <asp:LinkButton ID="lbBCTOPGallery" runat="server" OnClick="lbBCTOPGallery_Click" /> &gt;
        <asp:HyperLink ID="lblBCGallery" runat="server" />
        <a href="<%= GetCurrentPageURL(GetCurrentPageQueryStrings()) %>" class="maingallery" style="<%= ShowMainGal() ? "" : "display:none" %>"><%= strAll %></a>
    </asp:Panel>
    <asp:Panel ID="pnlNestedGalleries" runat="server" CssClass="nestedgalleries">
        <asp:DataList ID="dlNestedCategory" runat="server" RepeatDirection="Horizontal" RepeatLayout="Table" OnItemCommand="dlNestedCategory_ItemCommand">
            <ItemTemplate>
                <div class="folder-link <%# NGTitleClass(Eval("Title"), Eval("Description")) %>">
                    <asp:LinkButton ID="lbGalDetail" runat="server" CommandName="GalDetail">
                        <img class="nestedgalleryimage" src="<%# GetGalleryThumbPath(Eval("GalleryID")) %>" alt="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" />
                    </asp:LinkButton>
                    <asp:HiddenField ID="hf_NestedGalleryID_Sub" runat="server" Value='<%# Eval("GalleryID") %>' />
                    <asp:PlaceHolder runat="server" Visible='<%# NGTitleToDisplay(Eval("Title")) %>'>
                        <a class="nestedgallerytitle" href="<%# NestedGalleryLink(Eval("GalleryID")) %>"><%# Server.HtmlEncode(Eval("Title").ToString()) %></a>
                    </asp:PlaceHolder>
                    <asp:PlaceHolder runat="server" Visible='<%# NGDescriptionToDisplay(Eval("Description")) %>'>
                        <div class="nestedgallerydescription"><%# Eval("Description") %></div>
                    </asp:PlaceHolder>
                    <asp:PlaceHolder runat="server" Visible='<%# GalleryInfo %>'><div class="galleryinfo"><%# GetMediaInfo(Eval("GalleryID")) %></div></asp:PlaceHolder>
                </div>
            </ItemTemplate>
        </asp:DataList>
        <asp:GridView ID="gvNestedPaging" runat="server" AllowPaging="true" AutoGenerateColumns="false" ShowHeader="false" Visible="false"
            CssClass="pager" RowStyle-CssClass="pagerrow" OnPageIndexChanging="gvNestedPaging_PageIndexChanging" OnSelectedIndexChanged="gvNestedPaging_SelectedIndexChanged">
            <Columns><asp:TemplateField /></Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pnlTGDisplay" runat="server">
        <asp:Label ID="lblTGTitle" runat="server" CssClass="gallerytitle" Visible="false" />
        <asp:Label ID="lblTGDescription" runat="server" CssClass="gallerydescription" Visible="false" />
        <asp:Panel ID="pnlNestedGalleryBackTop" runat="server" Visible="false">
            <asp:Panel ID="pnlTopButton" runat="server" CssClass="backbutton">
                <asp:LinkButton ID="btnBackButtonTop" runat="server" Text="&laquo; Back" OnClick="btnBack_Click" />
            </asp:Panel>
        </asp:Panel>
        <asp:DataList ID="dlTableGallery" runat="server" RepeatDirection="Horizontal" RepeatLayout="Table" CssClass="tablegallery"
            OnPreRender="dlTableGallery_PreRender" OnItemCreated="dlTableGallery_ItemCreated">
            <ItemTemplate>
                <div class="galleryimage captionslide lvtooltip" title="<%# Server.HtmlEncode(GetDescription2(Eval("Description"))) %>">
                    <asp:PlaceHolder runat="server" Visible='<%# ToDisplay("Img", Eval("MediaType")) || ShowHTML5Player("Img", Eval("MediaType")) %>'>
                        <a href="<%# Eval("Lightbox") %>" class="lvlightbox" rel="<%# Eval("PicText") %><%# RelLinkSecond() %>" <%# Eval("Target") %>
                            data-title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" data-description="<%# Server.HtmlEncode(Eval("Description3").ToString()) %>"
                            data-download="<%# Eval("LightboximageDownload") %>" data-back="<%# Eval("LightboxNestedURL") %>">
                            <img src="<%# Eval("ImageLink") %>" alt="<%# Server.HtmlEncode(Eval("Thumb").ToString()) %>" title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" /></a>
                    </asp:PlaceHolder>
                    <asp:PlaceHolder runat="server" Visible='<%# ToDisplayVideoFlashMov("Web", Eval("MediaType"), Eval("Source")) || ToDisplayVideoFlashMovHtml5("Web", Eval("MediaType"), Eval("Source")) %>'>
                        <a href="<%# FixVimeo(Eval("Lightbox"), "?autoplay=1") %>" class="lvlightbox" data-type="iframe" rel="<%# Eval("PicText") %>" <%# Eval("Target") %>
                            data-title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" data-description="<%# Server.HtmlEncode(Eval("Description3").ToString()) %>">
                            <img src="<%# Eval("ImageLink") %>" alt="<%# Server.HtmlEncode(Eval("Thumb").ToString()) %>" title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" /></a>
                    </asp:PlaceHolder>
                    <asp:PlaceHolder runat="server" Visible='<%# ToDisplay("Vid", Eval("MediaType")) && !ToDisplayVideo("Vid", Eval("MediaType"), Eval("Source")) %>'>
                        <a href="#<%# Getidname() %>" class="lvlightbox" data-type="inline" <%# GetLightBoxSize(Eval("MediaType"), Eval("EmbedCode")) %> }"
                            data-title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" data-description="<%# Server.HtmlEncode(Eval("Description3").ToString()) %>">
                            <img src="<%# Eval("ImageLink") %>" alt="<%# Server.HtmlEncode(Eval("Thumb").ToString()) %>" title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" /></a>
                        <div id="<%# Getidname() %>" class="lvinline"><%# RepVidNames(Eval("MediaType"), Eval("EmbedCode")) %></div>
                    </asp:PlaceHolder>
                    <asp:PlaceHolder runat="server" Visible='<%# ToDisplayVideoFlow("Vid", Eval("MediaType"), Eval("Source"), "Flash") %>'>
                        <a href="#<%# Getidname() %>" class="lvlightbox" data-type="inline" data-title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>">
                            <img src="<%# Eval("ImageLink") %>" alt="<%# Server.HtmlEncode(Eval("Thumb").ToString()) %>" title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" /></a>
                        <div id="<%# Getidname() %>" class="lvinline"><object id="player<%# Getidname2() %>" type="application/x-shockwave-flash" data="<%# MyFlashPath %>?file=<%# Eval("Lightbox") %>" <%# RepNames(Eval("MediaType"), Eval("EmbedCode")) %>"><param name="allowfullscreen" value="true" /></object></div>
                    </asp:PlaceHolder>
                    <asp:PlaceHolder runat="server" Visible='<%# ToDisplayVideoFlow("Vid", Eval("MediaType"), Eval("Source"), "Flow") %>'>
                        <a href="#<%# Getidname() %>" class="lvlightbox" data-type="inline" data-title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>">
                            <img src="<%# Eval("ImageLink") %>" alt="<%# Server.HtmlEncode(Eval("Thumb").ToString()) %>" title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" /></a>
                        <div id="<%# Getidname() %>" class="lvinline"><a class="flowplayer" id="player<%# Getidname2() %>" href="<%# Eval("Lightbox") %>" <%# RepNamesFlow(Eval("MediaType"), Eval("EmbedCode")) %>"></a></div>
                    </asp:PlaceHolder>
                    <asp:PlaceHolder runat="server" Visible='<%# ToDisplayHtml5Video("movflv", Eval("MediaType"), Eval("Source")) %>'>
                        <a href="#<%# Getidname() %>" class="lvlightbox" data-type="inline" data-title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>">
                            <img src="<%# Eval("ImageLink") %>" alt="<%# Server.HtmlEncode(Eval("Thumb").ToString()) %>" title="<%# Server.HtmlEncode(Eval("Title").ToString()) %>" /></a>
                        <div id="<%# Getidname() %>" class="lvinline"><video id="player<%# Getidname2() %>" src="<%# Eval("Lightbox") %>" controls="controls" width="640"></video></div>
                    </asp:PlaceHolder>
                    <div class="<%# Eval("ShowTitles") %> caption">
                        <asp:PlaceHolder runat="server" Visible='<%# (bool)Eval("showMediaTitle") %>'>
                            <a class="captiontitle lvlightbox" href="<%# Eval("Lightbox") %>" rel="<%# RelLink2(Eval("ItemId")) %>" <%# Eval("Target") %>><%# Server.HtmlEncode(Eval("Title").ToString()) %></a>
                        </asp:PlaceHolder>
                        <asp:PlaceHolder runat="server" Visible='<%# (bool)Eval("ShowDescriptions") %>'>
                            <div class="captiondescription"><%# GetDescription(Eval("ShowDescription")) %></div>
                        </asp:PlaceHolder>
                        <asp:PlaceHolder runat="server" Visible='<%# (bool)Eval("hImgDownVisible") %>'>
                            <a class="downloadlink" href="<%# Eval("hImgDownURL") %>" title="<%= strDownloadImage %>"><%= OpenLinkText %></a>
                        </asp:PlaceHolder>
                        <div class="sharing"><%# Eval("FacebookButtonExt") %><%# Eval("GPlusButtonExt") %><%# Eval("TwitButtonExt") %></div>
                        <asp:PlaceHolder runat="server" Visible='<%# DisplayAudit() %>'><div class="audit">#<%# Eval("ItemOrder") %>, ID <%# Eval("MediaID") %>, <%# Eval("DateCreated") %></div></asp:PlaceHolder>
                    </div>
                </div>
            </ItemTemplate>
        </asp:DataList>
        <asp:GridView ID="gvTGPagination" runat="server" AllowPaging="true" AutoGenerateColumns="false" ShowHeader="false"
            CssClass="pager" RowStyle-CssClass="pagerrow" OnPreRender="gvTGPagination_PreRender"
            OnPageIndexChanging="gvTGPagination_PageIndexChanging" OnPageIndexChanged="gvTGPagination_PageIndexChanged">
            <Columns><asp:TemplateField /></Columns>
        </asp:GridView>
        <div class="prevnext">
            <asp:LinkButton ID="btnPrev" runat="server" Text="&laquo; Prev" Enabled="false" OnClick="btnPrev_Click" />
            <asp:LinkButton ID="btnNext" runat="server" Text="Next &raquo;" Enabled="false" OnClick="btnNext_Click" />
        </div>
        <div class="usercommands">
            <a id="hlUploadQuerstr" runat="server" visible="false" class="uploadlink"><asp:Image ID="Image1" runat="server" AlternateText="" /><%= strUserUpload %></a>
            <a id="hlApproveMedia" runat="server" visible="false" class="approvelink"><asp:Image ID="Image2" runat="server" AlternateText="" /><%= strApprove %></a>
        </div>
        <asp:Panel ID="pnlNestedGalleryBack" runat="server" Visible="false">
            <asp:Panel ID="pnlNestedGalleryBackBottom" runat="server" CssClass="backbutton">
                <asp:LinkButton ID="btnBack" runat="server" Text="&laquo; Back" OnClick="btnBack_Click" />
            </asp:Panel>
        </asp:Panel>
        <asp:Panel ID="pnlFullscreenlink" runat="server" CssClass="fullscreenlink"><a href="#" class="lvfullscreen"><%= ShowFullscreen %></a></asp:Panel>
    </asp:Panel>
</div>
</div>
</asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
<asp:ObjectDataSource ID="odsIntegrate" runat="server" TypeName="LanraVex.Modules.LanraVexGallery.DataAcess" SelectMethod="GetBlogGallery">
    <SelectParameters>
        <asp:Parameter Name="portalId" Type="Int32" />
        <asp:Parameter Name="moduleId" Type="Int32" />
        <asp:Parameter Name="queryValue" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
